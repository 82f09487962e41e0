/*
 * Serves BvkTebligSekli records through one command-driven entry point and two listing calls. Each
 * call first passes the request's ServisKontrol to ServisIstekIslemCI.IstekKontrol, then hands the
 * work to a fresh CIslem.BvkTebligSekliCI instance. Islem writes its result into
 * tebligSekliBilgisi of the same request object it received. Liste and GridListe build their
 * answers from the three search fields aramaTuru, aramaKodu and aramaAdi. No state is kept between
 * calls.
 */
using BelmeRo.WS.CIslem;
using System.Data;
using System.Web;
using Tebligat.Lib.CInterface;

namespace Tebligat.WS.TebligatServis
{
    public class BvkTebligSekliSV : IBvkTebligSekliSV
    {
        /// <summary>
        /// Command strings are matched exactly and case-sensitively, so "okuid" or any unknown
        /// command falls through to the last branch and the caller receives null. Each known branch
        /// overwrites paramIslem.tebligSekliBilgisi with the CI result and returns the caller's own
        /// object, so any other fields it sent come back unchanged.
        /// </summary>
        public BvkTebligSekliType Islem(string komut, BvkTebligSekliType paramIslem)
        {
            BvkTebligSekliType param = new BvkTebligSekliType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.tebligSekliBilgisi = new CIslem.BvkTebligSekliCI().OkuId(paramIslem.tebligSekliBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.tebligSekliBilgisi = new CIslem.BvkTebligSekliCI().OkuKey(paramIslem.tebligSekliBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.tebligSekliBilgisi = new CIslem.BvkTebligSekliCI().Kayit(paramIslem.tebligSekliBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.tebligSekliBilgisi = new CIslem.BvkTebligSekliCI().Iptal(paramIslem.tebligSekliBilgisi, paramIslem.ServisKontrol);
                // Only a non-empty SonucAciklama marks the cancel as reported: IslemSonuc becomes
                // true and the text is copied up. With an empty text, both fields keep whatever
                // the caller sent.
                if (paramIslem.tebligSekliBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.tebligSekliBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The key passed here is the literal command text, not a value taken from the
                // request.
                paramIslem.tebligSekliBilgisi = new CIslem.BvkTebligSekliCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four navigation commands share one call: the current Kodu is the starting
                // position and the command string decides the direction.
                paramIslem.tebligSekliBilgisi = new CIslem.BvkTebligSekliCI().KayitKonumlan(komut, paramIslem.tebligSekliBilgisi.Kodu);
                return paramIslem;
            }
            else
                return null;
        }

        public BvkTebligSekliType Liste(BvkTebligSekliType paramIslem)
        {
            BvkTebligSekliType param = new BvkTebligSekliType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Unlike Islem, the answer is a new object that carries only Liste, not the caller's
            // request.
            param.Liste = new CIslem.BvkTebligSekliCI().Liste(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return param;
        }

        public System.Data.DataSet GridListe(BvkTebligSekliType paramIslem)
        {
            BvkTebligSekliType param = new BvkTebligSekliType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            param.gridListe = new CIslem.BvkTebligSekliCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            return param.gridListe;
        }
    }
}
