/*
 * Serves live-music licences. Islem maps a command string onto RhCanliMuzikCI reads, save, cancel,
 * navigation and last-code lookup. The remaining methods fetch workplace licences, registry
 * records, licence types, visa lists, print data and the parameters record. Each method except
 * RuhsatParametreGetir passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol
 * first, then creates a fresh CI object, so nothing is shared between calls. Records are keyed by
 * aramaHerYilArtisOlmasin, Yili and Kodu instead of a Tur field.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using BelmeRo.WS.CIslem;
    using System.Data;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.Lib.CLib;
    using ZabitaRuhsat.WS.CIslem;

    public class RhCanliMuzikSV : IRhCanliMuzikSV
    {
        public RhCanliMuzikType Islem(string komut, RhCanliMuzikType pType)
        {
            RhCanliMuzikType typeRetrun = new RhCanliMuzikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                typeRetrun.CanliMuzikBilgisi = new RhCanliMuzikCI().OkuId(pType.CanliMuzikBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "OKUKEY")
            {
                // The flag aramaHerYilArtisOlmasin comes from the envelope, not from
                // CanliMuzikBilgisi. It is the first key part here and in the navigation and
                // SONKOD branches.
                typeRetrun.CanliMuzikBilgisi = new RhCanliMuzikCI().OkuKey(pType.aramaHerYilArtisOlmasin, pType.CanliMuzikBilgisi.Yili, pType.CanliMuzikBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.CanliMuzikBilgisi = new RhCanliMuzikCI().Kayit (pType.CanliMuzikBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (komut == "IPTAL")
            {
                typeRetrun.CanliMuzikBilgisi = new RhCanliMuzikCI().Iptal (pType.CanliMuzikBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (
                (komut == "KAYITILK")
                || (komut == "KAYITONCEKI")
                || (komut == "KAYITSONRAKI")
                || (komut == "KAYITSON")
                )
            {
                // The flag comes before the command text here, while the other services'
                // KayitKonumlan calls start with the command.
                typeRetrun.CanliMuzikBilgisi = new RhCanliMuzikCI().KayitKonumlan(pType.aramaHerYilArtisOlmasin, komut, pType.CanliMuzikBilgisi.Yili, pType.CanliMuzikBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "SONKOD")
            {
                // Only Kodu of the returned record is filled, from the last code known for the
                // given flag and year.
                typeRetrun.CanliMuzikBilgisi.Kodu = new RhCanliMuzikCI().OkuSonKod(pType.aramaHerYilArtisOlmasin, pType.CanliMuzikBilgisi.Yili);
                return typeRetrun;
            }
            // Any other command text, compared case-sensitively, returns null.
            return null;
        }

        public DataSet RuhsatTurListe(TntRhTurType paramIslem)
        {
            DataSet dsRetrun = new DataSet();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            dsRetrun = new TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return dsRetrun;
        }

        /// <summary>
        /// Reads a workplace licence through RhIsyeriCI by year and code, with the first two key
        /// arguments fixed at 1 and 1.
        /// </summary>
        public RhIsyeriType RuhsatKeyOku(long yili, long kodu, RhIsyeriType pType)
        {
            RhIsyeriType typeRetrun = new RhIsyeriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            typeRetrun.IsyeriRuhsatiBilgisi = new RhIsyeriCI().OkuKey(1, 1, yili, kodu);

            return typeRetrun;
        }

        /// <summary>
        /// Same lookup as RuhsatKeyOku, but by record id.
        /// </summary>
        public RhIsyeriType RuhsatIDOku(long id, RhIsyeriType pType)
        {
            RhIsyeriType typeRetrun = new RhIsyeriType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            typeRetrun.IsyeriRuhsatiBilgisi = new RhIsyeriCI().OkuId(id);

            return typeRetrun;
        }




        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku(long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {

            BireyKurum.Lib.CInterface.BvkSicilType typeRetrun = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            typeRetrun.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(kodu);

            return typeRetrun;
        }

        /// <summary>
        /// Returns the visa list from RhTatilCalismaVizeCI for aramaKodu directly.
        /// </summary>
        public DataSet VizeDoldur(RhCanliMuzikType pType)
        {
            RhCanliMuzikType type1 = new RhCanliMuzikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            return new RhTatilCalismaVizeCI().VizeListesi(pType.aramaKodu);
        }

        /// <summary>
        /// Reads the parameters record with Id 1 and needs no request object.
        /// </summary>
        public RhSabitlerCL RuhsatParametreGetir()
        {
            return new RhSabitlerCI().OkuId(1);
        }

        public DataSet RuhsatYazdir(RhCanliMuzikType paramIslem)
        {
            RhCanliMuzikType type = new RhCanliMuzikType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsListe = new RhCanliMuzikCI().RuhsatYazdir(paramIslem.aramaKodu);

            return type.dsListe;
        }
    }
}
