/*
 * Serves licence applications. Islem dispatches a command string to a new RhBasvuruCI for reads by
 * id or by the Tur/Yili/Kodu key, save, cancel, record navigation and last-code lookup. The other
 * methods return DataSets for earlier licences, printing, application lists and licence types.
 * Every method except RuhsatParametreGetir hands the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol before touching data. Each call builds its own CI object, so no
 * state is kept between requests, and results go back in a new RhBasvuruType or as a bare DataSet.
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

    public class RhBasvuruSV : IRhBasvuruSV
    {
        public RhBasvuruType Islem(string komut, RhBasvuruType pType)
        {
            RhBasvuruType typeRetrun = new RhBasvuruType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                typeRetrun.BasvuruRuhsatiBilgisi = new RhBasvuruCI().OkuId(pType.BasvuruRuhsatiBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "OKUKEY")
            {
                typeRetrun.BasvuruRuhsatiBilgisi = new RhBasvuruCI().OkuKey(pType.BasvuruRuhsatiBilgisi.Tur, pType.BasvuruRuhsatiBilgisi.Yili, pType.BasvuruRuhsatiBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.BasvuruRuhsatiBilgisi = new RhBasvuruCI().Kayit(pType.BasvuruRuhsatiBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (komut == "IPTAL")
            {
                typeRetrun.BasvuruRuhsatiBilgisi = new RhBasvuruCI().Iptal(pType.BasvuruRuhsatiBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            // The four navigation commands share one branch. KayitKonumlan receives the command
            // text itself with the current Tur, Yili and Kodu, so the direction of movement is
            // handled there.
            if (
                (komut == "KAYITILK")
                || (komut == "KAYITONCEKI")
                || (komut == "KAYITSONRAKI")
                || (komut == "KAYITSON")
                )
            {
                typeRetrun.BasvuruRuhsatiBilgisi = new RhBasvuruCI().KayitKonumlan(komut, pType.BasvuruRuhsatiBilgisi.Tur, pType.BasvuruRuhsatiBilgisi.Yili, pType.BasvuruRuhsatiBilgisi.Kodu);
                return typeRetrun;
            }
            // SONKOD returns only a code. OkuSonKod gets Tur and Yili but no Kodu, and its result
            // is written into Kodu of the returned envelope's record.
            if (komut == "SONKOD")
            {
                typeRetrun.BasvuruRuhsatiBilgisi.Kodu = new RhBasvuruCI().OkuSonKod(pType.BasvuruRuhsatiBilgisi.Tur, pType.BasvuruRuhsatiBilgisi.Yili);
                return typeRetrun;
            }
            // Unmatched commands, including lower-case variants, yield null rather than an empty
            // envelope.
            return null;
        }

        /// <summary>
        /// Looks up a BireyKurum registry record by its code. The request object is used only for
        /// its ServisKontrol.
        /// </summary>
        public BireyKurum.Lib.CInterface.BvkSicilType SicilKeyOku(long kodu, BireyKurum.Lib.CInterface.BvkSicilType pType)
        {

            BireyKurum.Lib.CInterface.BvkSicilType typeRetrun = new BireyKurum.Lib.CInterface.BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            typeRetrun.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(kodu);

            return typeRetrun;
        }

        public DataSet SicileAitOncekiRuhsatListesi(RhBasvuruType paramIslem)
        {
            RhBasvuruType type = new RhBasvuruType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsListe = new RhBasvuruCI().OncekiRuhsatListesi(paramIslem.paramSicilId);

            return type.dsListe;
        }

        public DataSet RuhsatYazdir(RhBasvuruType paramIslem)
        {
            RhBasvuruType type = new RhBasvuruType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsListe = new RhBasvuruCI().RuhsatYazdir(paramIslem.aramaKodu);

            return type.dsListe;
        }

        public DataSet BasvuruDoldur(RhBasvuruType paramIslem)
        {
            RhBasvuruType type = new RhBasvuruType();
            ServisIstekIslemCI.IstekKontrol (paramIslem.ServisKontrol);
            type.dsListe = new RhBasvuruCI().RuhsatBasvuruListesi(paramIslem.aramaTuru);

            return type.dsListe;
        }

        public DataSet RuhsatTurDoldur (RhBasvuruType paramIslem)
        {
            DataSet dsRetrun = new DataSet();
            RhBasvuruType type = new RhBasvuruType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Fixed arguments 0, 0 and empty text go to the type grid query, so no search field
            // from paramIslem narrows the list.
            dsRetrun = new TntRhTurCI().gridDoldur(0, 0, "");
            return dsRetrun;
        }

        public DataSet RuhsatBelgeTurDoldur(RhBasvuruType paramIslem)
        {
            RhBasvuruType type = new RhBasvuruType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new TntRhTurBelgeCI().gridDoldur(paramIslem.aramaKodu);
        }

        /// <summary>
        /// Takes no request and reads the parameters record with Id 1.
        /// </summary>
        public RhSabitlerCL RuhsatParametreGetir()
        {
            return new RhSabitlerCI().OkuId(1);
        }
    }
}
