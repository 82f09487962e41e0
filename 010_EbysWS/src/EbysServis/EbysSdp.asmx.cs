/*
 * Serves command-based read, save, cancel and positioning operations for EbysSdpType records
 * through a new EbysSdpCI on each call. It also offers grid, check and document-list queries, plus
 * a SaklamaPlaniGetir query through EbysSdpSaklamaPlaniCI. Every method first passes the caller's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Web.Services;

namespace Ebys.WS.EbysServis
{
   
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class EbysSdp : IEbysSdp
    {
        /// <summary>
        /// Unlike EbysKurum.Islem, key reads and positioning use Kodu alone, with no aramaTuru.
        /// Unknown or differently cased commands return null, and known ones return the caller's
        /// object with EbysSdpBilgisi replaced.
        /// </summary>
        public EbysSdpType Islem(string komut, EbysSdpType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysSdpBilgisi = new EbysSdpCI().OkuId(paramIslem.EbysSdpBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.EbysSdpBilgisi = new EbysSdpCI().OkuKey(paramIslem.EbysSdpBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysSdpBilgisi = new EbysSdpCI().Kayit(paramIslem.EbysSdpBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysSdpBilgisi = new EbysSdpCI().Iptal(paramIslem.EbysSdpBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama sets IslemSonuc to true and copies the text; otherwise
                // both fields keep the caller's values.
                if (paramIslem.EbysSdpBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysSdpBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                paramIslem.EbysSdpBilgisi = new EbysSdpCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command string is forwarded so KayitKonumlan can tell the four positioning
                // commands apart.
                paramIslem.EbysSdpBilgisi = new EbysSdpCI().KayitKonumlan(komut, paramIslem.EbysSdpBilgisi.Kodu);
                return paramIslem;
            }
            else
                return null;
        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet GridListe(EbysSdpType paramIslem)
        {
            EbysSdpType islemESDIS = new EbysSdpType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Searches by aramaTamKodu rather than aramaKodu, together with aramaTuru and
            // aramaAdi.
            islemESDIS.gridListe = new EbysSdpCI()
                                    .gridDoldur(paramIslem.aramaTuru, paramIslem.aramaTamKodu, paramIslem.aramaAdi);
            return islemESDIS.gridListe;

        }
        [System.Web.Services.WebMethod()]
        public long SdpKayitKontol(EbysSdpType paramIslem)
        {
            EbysSdpType islemESDIS = new EbysSdpType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

           // Returns the long from SdpKayitKontrol unchanged, computed from both aramaKodu and
           // aramaTamKodu.
           return new EbysSdpCI().SdpKayitKontrol(paramIslem.aramaKodu, paramIslem.aramaTamKodu);

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataSet SaklamaPlaniGetir(Lib.CLib.EbysSdpSaklamaPlaniType paramIslem)
        {
            Lib.CLib.EbysSdpSaklamaPlaniType islemESDIS = new Lib.CLib.EbysSdpSaklamaPlaniType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Reads its search fields from the EbysSdpSaklamaPlaniType request and queries through
            // EbysSdpSaklamaPlaniCI instead of EbysSdpCI.
            islemESDIS.gridListe = new EbysSdpSaklamaPlaniCI()
                                    .gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islemESDIS.gridListe;

        }

        [System.Web.Services.WebMethod()]
        public System.Data.DataTable TasinacakEvraklariDoldur(EbysSdpType paramIslem)
        {
            EbysSdpType islemESDIS = new EbysSdpType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Returns the DataTable from TasinacakEvrkalariDoldur for aramaKodu directly.
            return new EbysSdpCI().TasinacakEvrkalariDoldur(paramIslem.aramaKodu);

        }
    }
}
