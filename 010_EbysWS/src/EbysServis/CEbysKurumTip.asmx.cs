/*
 * Serves EbysKurumTip records through EbysKurumTipCI. Islem dispatches read by Id or Kodu, save,
 * cancel, last-code lookup and stepping between records, and GridListe returns a filtered DataSet.
 * Each method checks ServisKontrol with ServisIstekIslemCI.IstekKontrol before creating the CI
 * object for its single call.
 */
using Ebys.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using System.Data;
using System.Transactions;
using System.Web;
using System.Web.Services;
using BelmeRo.WS.CIslem;
using EbysKurumTipType = Ebys.Lib.CInterface.EbysKurumTipType;

namespace Ebys.WS.EbysServis
{
    public class EbysKurumTip : IEbysKurumTip
    {
        /// <summary>
        /// Commands compare case-sensitively, and unmatched ones return null. Each branch replaces
        /// EbysKurumTipBilgisi and hands back the request object, so its other fields return on the
        /// same instance.
        /// </summary>
        public EbysKurumTipType Islem(string komut, EbysKurumTipType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysKurumTipBilgisi = new EbysKurumTipCI().OkuId(paramIslem.EbysKurumTipBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.EbysKurumTipBilgisi = new EbysKurumTipCI().OkuKey(paramIslem.EbysKurumTipBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKurumTipBilgisi = new EbysKurumTipCI().Kayit(paramIslem.EbysKurumTipBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysKurumTipBilgisi = new EbysKurumTipCI().Iptal(paramIslem.EbysKurumTipBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama from Iptal becomes IslemSonucAciklama and sets
                // IslemSonuc true; an empty one changes neither.
                if (paramIslem.EbysKurumTipBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysKurumTipBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The literal "SONKOD" is the only argument, so no search field from the request
                // narrows the lookup.
                paramIslem.EbysKurumTipBilgisi = new EbysKurumTipCI().OkuSonKod(komut);
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {

                // KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON reach KayitKonumlan unchanged,
                // together with the current Kodu.
                paramIslem.EbysKurumTipBilgisi = new EbysKurumTipCI().KayitKonumlan(komut, paramIslem.EbysKurumTipBilgisi.Kodu);

                return paramIslem;
            }
            else return null;

        }
        [WebMethod]
        public DataSet GridListe(EbysKurumTipType paramIslem)
        {
            EbysKurumTipType donenIslem = new EbysKurumTipType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            donenIslem.gridListe = new EbysKurumTipCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return donenIslem.gridListe;
        }
    }
}
