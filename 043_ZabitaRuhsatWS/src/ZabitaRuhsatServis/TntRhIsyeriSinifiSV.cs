/*
 * Exposes maintenance of the business-class lookup table, keyed by a single Kodu with no year or
 * type. Islem checks the caller's ServisKontrol with IstekKontrol. It then dispatches read, save,
 * cancel, navigation and last-code commands to a fresh TntRhIsyeriSinifiCI. GridListe returns a
 * list filtered by the request's search fields. Cancellation also copies the component's result
 * message into the response's IslemSonuc fields.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using ZabitaRuhsat.Lib.CInterface;
using System.Data;


namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    public class TntRhIsyeriSinifiSV : ZabitaRuhsat.Lib.CInterface.ITntRhIsyeriSinifiSV
    {
        /// <summary>
        /// Unrecognised or differently cased commands return null.
        /// </summary>
        public TntRhIsyeriSinifiType Islem(string komut, TntRhIsyeriSinifiType pType)
        {
            TntRhIsyeriSinifiType cType = new TntRhIsyeriSinifiType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                cType.IsyeriSinifiBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().OkuId(pType.IsyeriSinifiBilgisi.Id);
                return cType;
            }

            else if (komut == "OKUKEY")
            {
                cType.IsyeriSinifiBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().OkuKey(pType.IsyeriSinifiBilgisi.Kodu);
                return cType;
            }

            else if (komut == "KAYIT")
            {
                cType.IsyeriSinifiBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().Kayit(pType.IsyeriSinifiBilgisi, pType.ServisKontrol);
                return cType;
            }

            else if (komut == "IPTAL")
            {
                cType.IsyeriSinifiBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().Iptal(pType.IsyeriSinifiBilgisi, pType.ServisKontrol);
                
                // A non-empty SonucAciklama sets IslemSonuc to true and copies the message into
                // IslemSonucAciklama. An empty one leaves both as a new object has them.
                // SonucAciklama must not be null, because its Length is read.
                if (cType.IsyeriSinifiBilgisi.SonucAciklama.Length > 0)
                {
                    cType.IslemSonuc = true;
                    cType.IslemSonucAciklama = cType.IsyeriSinifiBilgisi.SonucAciklama;
                }

                return cType;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command text is passed on, so the component chooses the record relative to
                // the given Kodu.
                cType.IsyeriSinifiBilgisi = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().KayitKonumlan(komut, pType.IsyeriSinifiBilgisi.Kodu);
                return cType;
            }

            else if (komut == "SONKOD")
            {
                // Needs no arguments because this table is not split by year or type. Only Kodu is
                // set on the response.
                cType.IsyeriSinifiBilgisi.Kodu = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().OkuSonKod();
                return cType;
            }

            return null;
        }

        /// <summary>
        /// Forwards aramaTuru, aramaKodu and aramaAdi to gridDoldur and returns its DataSet
        /// directly.
        /// </summary>
        public DataSet GridListe(TntRhIsyeriSinifiType paramIslem)
        {
            TntRhIsyeriSinifiType cType = new TntRhIsyeriSinifiType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            cType.dsIsyeriSinifi = new ZabitaRuhsat.WS.CIslem.TntRhIsyeriSinifiCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return cType.dsIsyeriSinifi;
        }
    }
}
