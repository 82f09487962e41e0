/*
 * Bundles several result objects from service query types, one per kind of record, together with a
 * found flag. Every field starts as a new empty instance, so each getter returns a non-null object
 * until a caller assigns null. KpsSorguType pairs such a bundle with a ServisIstek object so the
 * two travel together.
 */
using System;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// Marked serializable, while KpsSorguType, which wraps it, is not.
    /// </summary>
    [Serializable]
    public class KpsSorguCL
    {
        /// <summary>
        /// Starts false and nothing in this class sets it; a caller sets it.
        /// </summary>
        private bool _kayitVarmi = false;
        /// <summary>
        /// Each field is created up front, so a partly filled result still has non-null members to
        /// read.
        /// </summary>
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCKisiBilgisi _kisiBilgisi = new ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCKisiBilgisi();
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCCuzdanBilgisi _cuzdanBilgisi = new ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCCuzdanBilgisi();
        ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileKisiAdresBilgileri _adresBilgisi = new ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileKisiAdresBilgileri();
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCKK _tckkBilgisi = new ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCKK();
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCGeciciKimlikBilgisi _tcGecici = new ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCGeciciKimlikBilgisi();
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.YabanciKisiBilgisi _yabanciKisiBilgisi = new ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.YabanciKisiBilgisi();
        ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.MaviKartKisiBilgisi _maviKartKisiBilgisi = new ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.MaviKartKisiBilgisi();

        public KpsSorguCL()
        {
            _kayitVarmi = false;
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCKisiBilgisi KisiBilgisi
        {
            get { return _kisiBilgisi; }
            set { _kisiBilgisi = value; }
        }
        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCCuzdanBilgisi CuzdanBilgisi
        {
            get { return _cuzdanBilgisi; }
            set { _cuzdanBilgisi = value; }
        }
        public ElbeDor.Lib.KimlikNoSorgulaAdresServis.KimlikNoileKisiAdresBilgileri AdresBilgisi
        {
            get { return _adresBilgisi; }
            set { _adresBilgisi = value; }
        }
        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCKK TCKKBilgisi
        {
            get { return _tckkBilgisi; }
            set { _tckkBilgisi = value; }
        }
        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.TCGeciciKimlikBilgisi TCGecici
        {
            get { return _tcGecici; }
            set { _tcGecici = value; }
        }

        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.YabanciKisiBilgisi YabanciKisiBilgisi
        {
            get { return _yabanciKisiBilgisi; }
            set { _yabanciKisiBilgisi = value; }
        }
        public ElbeDor.Lib.BilesikKutukSorgulaKimlikNoServis.MaviKartKisiBilgisi MaviKartBilgi
        {
            get { return _maviKartKisiBilgisi; }
            set { _maviKartKisiBilgisi = value; }
        }
    }

    /// <summary>
    /// The field initializers already create both objects; the constructor then creates them again,
    /// so each new instance ends up with fresh, non-null members.
    /// </summary>
    public class KpsSorguType
    {
        /// <summary>
        /// Both fields are public and writable, so callers can swap either object, or set it to
        /// null, after construction.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public KpsSorguCL kpsSorgu = new KpsSorguCL();

        public KpsSorguType()
        {
            kpsSorgu = new KpsSorguCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
