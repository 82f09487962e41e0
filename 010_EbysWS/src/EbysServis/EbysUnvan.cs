/*
 * Provides SOAP operations for titles. Islem sends reads by Id or Kodu, save, cancel, last-code
 * lookup and first/previous/next/last navigation to a new EbysUnvanCI. Two listing methods return
 * the title grid and its change log as DataSets. Every method except Dosya checks ServisKontrol
 * with ServisIstekIslemCI.IstekKontrol before it touches data.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using Oracle.DataAccess.Client;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;


namespace Ebys.WS.EbysServis
{
    [WebService(Namespace = "http://ebys.example/Ebys.WS/WS/EbysUnvan.asmx")]
    public class EbysUnvan : IEbysUnvan
    {
        /// <summary>
        /// Each recognised command replaces EbysUnvanBilgisi with the CI result and returns the
        /// same envelope.
        /// </summary>
        public EbysUnvanType Islem(string komut, EbysUnvanType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysUnvanBilgisi = new EbysUnvanCI().OkuId(paramIslem.EbysUnvanBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY reads by Kodu, so the incoming record must carry the code rather than the
                // Id.
                paramIslem.EbysUnvanBilgisi = new EbysUnvanCI().OkuKey(paramIslem.EbysUnvanBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysUnvanBilgisi = new EbysUnvanCI().Kayit(paramIslem.EbysUnvanBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysUnvanBilgisi = new EbysUnvanCI().Iptal(paramIslem.EbysUnvanBilgisi, paramIslem.ServisKontrol);
                // IslemSonuc becomes true only when Iptal returns a non-empty SonucAciklama, which
                // is copied to IslemSonucAciklama.
                if (paramIslem.EbysUnvanBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysUnvanBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The literal SONKOD is passed instead of any field from the request.
                paramIslem.EbysUnvanBilgisi = new EbysUnvanCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // Navigation passes the command and the current Kodu, not the Id as the staff
                // service does. For example, KAYITONCEKI is sent with the code of the title now
                // shown.
                paramIslem.EbysUnvanBilgisi = new EbysUnvanCI().KayitKonumlan(komut, paramIslem.EbysUnvanBilgisi.Kodu);
                return paramIslem;
            }
            // Any other or differently cased command returns null.
            return null;
        }

        public void Dosya(byte[] paramIslem)
        {
        }

        public DataSet GridListe(EbysUnvanType paramIslem)
        {
            EbysUnvanType islem = new EbysUnvanType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // This is the same gridDoldur query that the staff service's UnvanListe calls.
            islem.gridListe = new EbysUnvanCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet UnvanLogListe(EbysUnvanType paramIslem)
        {
            EbysUnvanType islem = new EbysUnvanType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The log search uses a log Id, a date range from aramaLogTarih1 to aramaLogTarih2,
            // and the acting user's Id.
            islem.gridListe = new EbysUnvanCI().UnvanLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            return islem.gridListe;
        }
    }
}
