/*
 * Exposes report and lookup calls as thin wrappers that keep no state, so calls can come in any
 * order. Nearly every method first passes the request part of its argument to
 * ServisIstekIslemCI.IstekKontrol and only then forwards the same criteria to a static
 * BvkTebligatRaporlarCI query, returning its DataTable or DataSet unchanged. A few methods instead
 * read one record or a parameter set through a new CI instance and wrap it in the reply type.
 */
using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using System.Data;
using System.Web;
using Tebligat.Lib.CInterface;
using Tebligat.WS.CIslem;
using Tebligat.WS.CRapor;

namespace Tebligat.WS.TebligatServis
{
    public partial class BvkTebligatRaporlarSV : IBvkTebligatRaporlarSV
    {
        /// <summary>
        /// The check always runs before the query, so if it throws, no report is built; a null
        /// kriter fails on reading kriter.Istek before either call.
        /// </summary>
        public DataTable TebligatGenelListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.GenelListesi(kriter);
        }

        public DataTable IhbarnameOdemeHacizListesi(TebligatListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.IhbarnameOdemeHacizListesi(kriter);
        }

        /// <summary>
        /// The public name differs from the one it forwards to: the work is done by
        /// OdemeEmiriVergiGurubuAnaliz.
        /// </summary>
        public DataTable VergiGrubuAnaliz(TebligatListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.OdemeEmiriVergiGurubuAnaliz(kriter);
        }

        public DataTable HacizCetveliListesi(TebligatListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.HacizTakipCetveliListesi(kriter);
        }

        /// <summary>
        /// Only ParamType.VergiKalemi.Kodu is used as the lookup key, and a null VergiKalemi throws
        /// before the read. The new SbtVergiKalemiType merely holds the result for one line; only
        /// its VergiKalemi is returned, not the wrapper.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType vergiKalemiType = new SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType();
            vergiKalemiType.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);
            return vergiKalemiType.VergiKalemi;
        }

        /// <summary>
        /// Unlike the tax item lookup, this returns the whole new wrapper with only Sicil filled,
        /// keyed by ParamType.Sicil.Kodu.
        /// </summary>
        public BvkSicilType SicilOkuKey(BvkSicilType ParamType)
        {
            ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);
            BvkSicilType _bvkSicilType = new BvkSicilType();
            _bvkSicilType.Sicil = new BvkSicilCI().OkuKey(ParamType.Sicil.Kodu);
            // Runs on the record just read, before it leaves the service; if OkuKey gives back
            // null, this line throws.
            _bvkSicilType.Sicil.SetDegisenlerBosalt();
            return _bvkSicilType;
        }

        /// <summary>
        /// This method and KullaniciDoldur take no argument and so make no IstekKontrol call before
        /// reading. The four fixed arguments are passed through as they stand.
        /// </summary>
        public DataTable VergiKalemDoldur()
        {
            return new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().VergiKalemiDoldur(0, 0, "", 0);
        }

        public DataTable KullaniciDoldur()
        {
            return new BvkTebligatRaporlarCI().kullaniciDoldur();
        }

        /// <summary>
        /// The request check runs for every command, even one that is then not handled.
        /// </summary>
        public BvkTebligatOdemeBaslikType KullaniciParametreIslem(string komut, BvkTebligatOdemeBaslikType pType)
        {
            BvkTebligatOdemeBaslikType digerType = new BvkTebligatOdemeBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only this exact, case-sensitive text is handled; any other command, including a
            // lowercase form, falls through and returns null rather than the empty digerType.
            if (komut == "OKUODEMEEMRIPARAMETRE")
            {
                digerType.OdemeEmriParametre = new BvkTebligatOdemeEmriParametreCI().Oku();
                return digerType;
            }
            return null;
        }
        /// <summary>
        /// From here on the list methods return a DataSet, so a caller may receive several tables
        /// from one call; the check-then-forward order is the same as above.
        /// </summary>
        public DataSet BorcListesi(TebligatBorcListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.BorcListesi(kriter);
        }
        public DataSet TebligatBorcListesi(TebligatBorcListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.TebligatBorcListesi(kriter);
        }

        public DataSet VergiIhbarnamesiGonderileceklerListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.VergiIhbarnemsiGonderileceklerListesi(kriter);
        }

        public DataSet VergiIhbarnamesiTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.VergiIhbarnameTebligGirisListesi(kriter);
        }

        public DataSet OdemeEmriTopluGonderim(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.OdemeEmriTopluGonderim(kriter);
        }

        public DataSet TebligatOdemeEmriListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.TebligatOdemeEmriListesi(kriter);
        }

        public DataSet OdemeEmriTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter)
        {            
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.OdemeEmriTebligGirisListesi(kriter);
        }

        public DataSet TebligatOdemeyeCagriListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.TebligatOdemeyeCagriListesi(kriter);
        }

        public DataSet OdemeyeCagriTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.OdemeyeCagriTebligGirisListesi(kriter);
        }

        public DataSet TebligatHacizVarakasiListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.TebligatHacizVarakasiListesi(kriter);
        }

        public DataSet HacizVarakasiTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.HacizVarakasiTebligGirisListesi(kriter);
        }

        /// <summary>
        /// Forwards to HacizTakipBankaListesi, a name that does not match this method's.
        /// </summary>
        public DataSet HacizVarakasiBankaGirisListesi(TebligatBorcListesiSorguKriteri kriter)
        {
            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.HacizTakipBankaListesi(kriter);
        }
        /// <summary>
        /// Unlike its DataSet neighbours, this list comes back as a single DataTable.
        /// </summary>
        public DataTable IcraKutukListesi(TebligatBorcListesiSorguKriteri kriter)
        {

            ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            return BvkTebligatRaporlarCI.IcraKutukListesi(kriter);
        }
    }
}
