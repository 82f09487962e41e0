/*
 * Answers report queries. Each method checks the request, then hands it to a static RhRaporlarCI
 * method, to TntRhTurCI.gridDoldur, or to the Numarataj classes NumMahalleCI and NumCsbmCI, and
 * returns the DataTable or DataSet unchanged. IsyeriAcmaRuhsatiSorguKriteri is shared by six
 * reports, while GuzergahSorguKriteri, AracUygunlukSorguKriteri and ZabitaCezaSorguKriteri each
 * drive one. The criteria types carry the check data in Istek, whereas TntRhTurType and
 * RaporNumType carry it in ServisKontrol. No instance state is kept.
 */
using System.Data;
using System.Data.Objects;

using ZabitaRuhsat.WS.CIslem;
using ZabitaRuhsat.WS.CRapor;
using ZabitaRuhsat.Lib.CInterface;

using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhRaporlarSV : IRhRaporlarSV
    {
        /// <summary>
        /// IstekKontrol receives the criteria's Istek before the static report call; the DataTable
        /// comes back as produced.
        /// </summary>
        public DataTable AcmaRuhsatiListesi(IsyeriAcmaRuhsatiSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.AcmaRuhsatiListesi(kriter);
        }

        /// <summary>
        /// Takes the same criteria type as AcmaRuhsatiListesi, so one criteria object can drive
        /// either report.
        /// </summary>
        public DataTable RuhsatDevirListesi(IsyeriAcmaRuhsatiSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.RuhsatDevirListesi(kriter);      
        }

        /// <summary>
        /// Forwards to RhRaporlarCI.TatilRuhsatiListesi, whose name differs slightly from this
        /// method's.
        /// </summary>
        public DataTable TatilRuhsatListesi(IsyeriAcmaRuhsatiSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.TatilRuhsatiListesi(kriter);
        }
        /// <summary>
        /// Forwards to RhRaporlarCI.CanliMuzikListesi with the shared criteria type.
        /// </summary>
        public DataTable CanliMuzikRuhsatListesi(IsyeriAcmaRuhsatiSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.CanliMuzikListesi(kriter);
        }

        public DataTable GidaSicilBelgesiListesi(IsyeriAcmaRuhsatiSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.GidaSicilListesi(kriter);
      
        }

        public DataTable MesulMudurBelgesiListesi(IsyeriAcmaRuhsatiSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.MesulMudurListesi(kriter);
          
        }

        /// <summary>
        /// Uses its own GuzergahSorguKriteri; the check still reads the Istek field.
        /// </summary>
        public DataTable GuzergahListesi(GuzergahSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.GuzergahListesi(kriter);
        }

        public DataTable AracUygunlukListesi(AracUygunlukSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
           return RhRaporlarCI.AracUygunlukListesi(kriter);
        }


        /// <summary>
        /// Unlike the reports above, returns a DataSet of TntRhTur rows filtered by aramaTuru,
        /// aramaKodu and aramaAdi, and checks ServisKontrol rather than Istek.
        /// </summary>
        public DataSet RuhsatTurListe(TntRhTurType paramIslem)
        {
            DataSet dsRuhsatTurListe = new DataSet();
            #region Servis Kontrol
            {  //SErvis Kontrol.Servis kullanılabilir mi?
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol); //Servisin kullanılabilir olup olmadığını kontrol ederler. 
            }
            #endregion Servis Kontrol.Servis kullanılabilir mi?

            dsRuhsatTurListe = new TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dsRuhsatTurListe;
        }

        public DataTable ZabitaCezaListesi(ZabitaCezaSorguKriteri kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.Istek);
            }
            #endregion
            return RhRaporlarCI.ZabitaCezaListesi(kriter);
        }

        /// <summary>
        /// The whole RaporNumType goes to NumMahalleCI.MahalleListe after its ServisKontrol is
        /// checked.
        /// </summary>
        public DataTable MahalleListesi(RaporNumType kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            }
            #endregion
            return new NumMahalleCI().MahalleListe(kriter);
        }

        public DataTable SokakListesi(RaporNumType kriter)
        {
            #region Servis Kontrol
            {
                BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(kriter.ServisKontrol);
            }
            #endregion

            // Only raporDegisken.Id comes from the request; the other three arguments to
            // CsmbDoldur are fixed.
            return new NumCsbmCI().CsmbDoldur(0, "", kriter.raporDegisken.Id,"");
        }

    }
}
