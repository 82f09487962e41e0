/*
 * Provides SOAP operations for records that route a document to institutions, in the same shape as
 * the unit service. Islem sends OKUID, KAYIT and IPTAL to a new EbysEvrakHavaleKurumCI, and two
 * listing methods return DataSets. Each method runs ServisIstekIslemCI.IstekKontrol on the
 * request's ServisKontrol before any data call, and nothing is kept between calls.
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
    [WebService(Namespace = "http://ebys.example/Ebys.WS/WS/EbysEvrakHavaleKurum.asmx")]
    public class EbysEvrakHavaleKurum : IEbysEvrakHavaleKurum
    {
        /// <summary>
        /// Known commands return the same envelope with its record replaced by the CI result.
        /// Unknown or differently cased commands fall through to return null.
        /// </summary>
        public EbysEvrakHavaleKurumType Islem(string komut, EbysEvrakHavaleKurumType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumCI().OkuId(paramIslem.EbysEvrakHavaleKurumBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumCI().Kayit(paramIslem.EbysEvrakHavaleKurumBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakHavaleKurumBilgisi = new EbysEvrakHavaleKurumCI().Iptal(paramIslem.EbysEvrakHavaleKurumBilgisi, paramIslem.ServisKontrol);
                // IslemSonuc is set true only when SonucAciklama is non-empty, and the text is
                // copied to IslemSonucAciklama. An empty result leaves both fields as sent.
                if (paramIslem.EbysEvrakHavaleKurumBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakHavaleKurumBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        public DataSet HavaleListe(EbysEvrakHavaleKurumType paramIslem)
        {
            EbysEvrakHavaleKurumType islem = new EbysEvrakHavaleKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Only aramaKodu reaches this query, unlike the unit service's four search fields.
            islem.gridListe = new EbysEvrakHavaleKurumCI().HavaleDoldur(paramIslem.aramaKodu);
            return islem.gridListe;
        }

        public DataSet BirimListe(EbysEvrakHavaleKurumType paramIslem)
        {
            EbysEvrakHavaleKurumType islem = new EbysEvrakHavaleKurumType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // This method lists through KurumDoldur, filtered by aramaTuru, aramaKodu and
            // aramaAdi.
            islem.gridListe = new EbysEvrakHavaleKurumCI().KurumDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }
    }
}
