/*
 * Provides SOAP operations for records that route a document to units. Islem takes a command and
 * reads, saves or cancels one record, and two listing methods return DataSets. Each method first
 * passes the caller's ServisKontrol to ServisIstekIslemCI.IstekKontrol. Only after that does it
 * create a new EbysEvrakHavaleBirimCI to do the work, so no state carries over from one call to
 * the next.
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
    [WebService(Namespace = "http://ebys.example/Ebys.WS/WS/EbysEvrakHavaleBirim.asmx")]
    public class EbysEvrakHavaleBirim : IEbysEvrakHavaleBirim
    {
        /// <summary>
        /// Komut is matched by exact, case-sensitive string equality. OKUID, KAYIT and IPTAL return
        /// the same envelope with EbysEvrakHavaleBirimBilgisi replaced by the CI result, and any
        /// other command returns null.
        /// </summary>
        public EbysEvrakHavaleBirimType Islem(string komut, EbysEvrakHavaleBirimType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimCI().OkuId(paramIslem.EbysEvrakHavaleBirimBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimCI().Kayit(paramIslem.EbysEvrakHavaleBirimBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEvrakHavaleBirimBilgisi = new EbysEvrakHavaleBirimCI().Iptal(paramIslem.EbysEvrakHavaleBirimBilgisi, paramIslem.ServisKontrol);
                // If Iptal returns a non-empty SonucAciklama, it is copied to the envelope and
                // IslemSonuc is set true. If it is empty, IslemSonuc and IslemSonucAciklama keep
                // the values the caller sent.
                if (paramIslem.EbysEvrakHavaleBirimBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakHavaleBirimBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        public DataSet HavaleListe(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType islem = new EbysEvrakHavaleBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The unit listing filters on four request fields: search type, document Id, unit Id
            // and name.
            islem.gridListe = new EbysEvrakHavaleBirimCI().HavaleDoldur(paramIslem.aramaTuru, paramIslem.aramaEvrakID, paramIslem.aramaBirimID, paramIslem.aramaAdi);

            return islem.gridListe;
        }

        public DataSet BirimListe(EbysEvrakHavaleBirimType paramIslem)
        {
            EbysEvrakHavaleBirimType islem = new EbysEvrakHavaleBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The third argument is a fixed 0 rather than a value from the request, and aramaAktif
            // is passed last.
            islem.gridListe = new EbysEvrakHavaleBirimCI().BirimGiridDoldur(paramIslem.aramaEvrakID, paramIslem.aramaBirimID, 0, paramIslem.aramaAdi, paramIslem.aramaAktif);
            return islem.gridListe;
        }


    }
}
