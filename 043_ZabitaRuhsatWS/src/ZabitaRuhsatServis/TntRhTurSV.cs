/*
 * Maintains licence types. Islem dispatches command strings for reads by id or by Kodu, save,
 * cancel, navigation and last-code lookup, each on a fresh TntRhTurCI. GridListe returns a
 * filtered DataSet. Both methods pass ServisKontrol to ServisIstekIslemCI.IstekKontrol before
 * reaching the CI layer, and results come back in a new TntRhTurType. Types are keyed by Kodu
 * alone.
 */
namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Data;
    using BelmeRo.WS.CIslem;
    using ZabitaRuhsat.Lib.CInterface;
    using ZabitaRuhsat.WS.CIslem;

    public class TntRhTurSV : ITntRhTurSV
    {
        public TntRhTurType Islem(string komut, TntRhTurType pType)
        {
            TntRhTurType typeRetrun = new TntRhTurType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                typeRetrun.RuhsatTurBilgisi = new TntRhTurCI().OkuId(pType.RuhsatTurBilgisi.Id);
                return typeRetrun;
            }
            if (komut == "OKUKEY")
            {
                typeRetrun.RuhsatTurBilgisi = new TntRhTurCI().OkuKey (pType.RuhsatTurBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "KAYIT")
            {
                typeRetrun.RuhsatTurBilgisi = new TntRhTurCI().Kayit(pType.RuhsatTurBilgisi, pType.ServisKontrol);
                return typeRetrun;
            }
            if (komut == "IPTAL")
            {
                typeRetrun.RuhsatTurBilgisi = new TntRhTurCI().Iptal(pType.RuhsatTurBilgisi, pType.ServisKontrol);
                // A non-empty SonucAciklama from the cancel becomes IslemSonuc true with the same
                // text. Otherwise the envelope keeps its constructed values.
                if (typeRetrun.RuhsatTurBilgisi.SonucAciklama.Length > 0)
                    {
                    typeRetrun.IslemSonuc = true;
                    typeRetrun.IslemSonucAciklama = typeRetrun.RuhsatTurBilgisi.SonucAciklama;
                    }
                return typeRetrun;
            }
            if (
                (komut == "KAYITILK")
                || (komut == "KAYITONCEKI")
                || (komut == "KAYITSONRAKI")
                || (komut == "KAYITSON")
                )
            {
                // Navigation passes the command text and the current Kodu to KayitKonumlan, which
                // handles all four directions.
                typeRetrun.RuhsatTurBilgisi = new TntRhTurCI().KayitKonumlan (komut, pType.RuhsatTurBilgisi.Kodu);
                return typeRetrun;
            }
            if (komut == "SONKOD")
            {
                // OkuSonKod takes no arguments, because the type key has no year or type part.
                // Only Kodu of the returned record is set.
                typeRetrun.RuhsatTurBilgisi.Kodu = new TntRhTurCI().OkuSonKod
                    ();
                return typeRetrun;
            }

            return null;
        }

        public System.Data.DataSet GridListe(TntRhTurType paramIslem)
        {
            TntRhTurType type = new TntRhTurType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            type.dsRuhsatTur = new TntRhTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return type.dsRuhsatTur;
        }
    }
}
