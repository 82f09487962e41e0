/*
 * Exposes holiday-working licence operations. Islem dispatches a command string to read, save,
 * cancel or navigate a record keyed by year and code, or to get its last code. The other
 * operations read business licences and registry records, list licence types and visas, fetch
 * constants and return print data. Each operation with a request object runs IstekKontrol on its
 * ServisKontrol first, then calls a fresh CI instance. Business licences are read through
 * RhIsyeriCI, the same component the business-licence service uses.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using ZabitaRuhsat.Lib.CInterface;
using System.Data;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class RhTatilCalismaSV : ZabitaRuhsat.Lib.CInterface.IRhTatilCalismaSV
    {
        /// <summary>
        /// Unrecognised or differently cased commands return null. Unlike the business-licence
        /// dispatcher, records here are keyed by year and code only, with no type.
        /// </summary>
        public RhTatilCalismaType Islem(string komut, RhTatilCalismaType pType)
        {
            RhTatilCalismaType cType = new RhTatilCalismaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                cType.TatilCalismaBilgisi = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().OkuId(pType.TatilCalismaBilgisi.Id);
                return cType;
            }

            else if (komut == "OKUKEY")
            {
                // Here too the aramaHerYilArtisOlmasin flag is the first argument of OkuKey.
                cType.TatilCalismaBilgisi = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().OkuKey(pType.aramaHerYilArtisOlmasin, pType.TatilCalismaBilgisi.Yili, pType.TatilCalismaBilgisi.Kodu);
                return cType;
            }

            else if (komut == "KAYIT")
            {
                cType.TatilCalismaBilgisi = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().Kayit(pType.TatilCalismaBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "IPTAL")
            {
                cType.TatilCalismaBilgisi = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().Iptal(pType.TatilCalismaBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Here the aramaHerYilArtisOlmasin flag comes before the command, the reverse of
                // the order used by RhIsyeriCI.KayitKonumlan.
                cType.TatilCalismaBilgisi = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().KayitKonumlan(pType.aramaHerYilArtisOlmasin, komut, pType.TatilCalismaBilgisi.Yili, pType.TatilCalismaBilgisi.Kodu);
                return cType;
            }

            else if (komut == "SONKOD")
            {
                // Sets only Kodu on the response's record, computed from the flag and the year.
                cType.TatilCalismaBilgisi.Kodu = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().OkuSonKod(pType.aramaHerYilArtisOlmasin, pType.TatilCalismaBilgisi.Yili);
                return cType;
            }

            return null;
        }

        /// <summary>
        /// Same lookup as RhIsyeriSV.RuhsatTurListe: the request's three search fields go straight
        /// to TntRhTurCI.gridDoldur.
        /// </summary>
        public DataSet RuhsatTurListe(TntRhTurType paramIslem)
        {
            DataSet dsSonuc = new DataSet();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            dsSonuc = new ZabitaRuhsat.WS.CIslem.TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return dsSonuc;
        }

        /// <summary>
        /// Reads a business licence by year and code. It passes the literal 1 as both the flag and
        /// the type argument of OkuKey, so callers cannot choose either.
        /// </summary>
        public RhIsyeriType RuhsatKeyOku(long yili, long kodu, RhIsyeriType pType)
        {
            RhIsyeriType cType = new RhIsyeriType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().OkuKey(1, 1, yili, kodu);

            return cType;
        }

        /// <summary>
        /// Reads a business licence by Id; pType is used only for its ServisKontrol.
        /// </summary>
        public RhIsyeriType RuhsatIDOku(long id, RhIsyeriType pType)
        {
            RhIsyeriType cType = new RhIsyeriType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            cType.IsyeriRuhsatiBilgisi = new ZabitaRuhsat.WS.CIslem.RhIsyeriCI().OkuId(id);

            return cType;
        }

        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku(long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {
            BireyKurum.Lib.CInterface.BvkSicilType cType = new BireyKurum.Lib.CInterface.BvkSicilType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            cType.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(kodu);

            return cType;
        }

        /// <summary>
        /// Gets the visa list by aramaKodu from RhTatilCalismaVizeCI and carries it in dsVize
        /// rather than dsListe.
        /// </summary>
        public DataSet VizeDoldur(RhTatilCalismaType pType)
        {
            RhTatilCalismaType cType = new RhTatilCalismaType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            cType.dsVize = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaVizeCI().VizeListesi(pType.aramaKodu);

            return cType.dsVize;
        }

        /// <summary>
        /// Takes no request and, like RhIsyeriSV, reads the constants record whose Id is 1.
        /// </summary>
        public ZabitaRuhsat.Lib.CLib.RhSabitlerCL RuhsatParametreGetir()
        {
            ZabitaRuhsat.Lib.CLib.RhSabitlerCL cType = new ZabitaRuhsat.Lib.CLib.RhSabitlerCL();
            cType = new ZabitaRuhsat.WS.CIslem.RhSabitlerCI().OkuId(1);

            return cType;
        }

        /// <summary>
        /// Print data comes from RhTatilCalismaCI and is keyed by aramaKodu alone.
        /// </summary>
        public DataSet RuhsatYazdir(RhTatilCalismaType paramIslem)
        {
            RhTatilCalismaType cType = new RhTatilCalismaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            cType.dsListe = new ZabitaRuhsat.WS.CIslem.RhTatilCalismaCI().RuhsatYazdir(paramIslem.aramaKodu);
            return cType.dsListe;
        }
    }
}
