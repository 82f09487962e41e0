/*
 * Provides SOAP operations for the unit entries of a schema. Islem reads, saves, cancels or
 * fetches the last code of one record through a new EbysSemaBirimCI. Three listing methods return
 * DataSets: the general grid, the units listed by SemaBirimDoldur and the units already added.
 * Each method checks ServisKontrol through ServisIstekIslemCI.IstekKontrol before the data call,
 * and the class keeps no state.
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
    [WebService(Namespace = "http://ebys.example/Ebys.WS/WS/EbysSemaBirim.asmx")]
    public class EbysSemaBirim : IEbysSemaBirim
    {
        /// <summary>
        /// Commands are matched exactly and are case-sensitive, and each recognised branch returns
        /// the same envelope it received.
        /// </summary>
        public EbysSemaBirimType Islem(string komut, EbysSemaBirimType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysSemaBirimBilgisi = new EbysSemaBirimCI().OkuId(paramIslem.EbysSemaBirimBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY makes no data call and returns the envelope exactly as it was received.
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysSemaBirimBilgisi = new EbysSemaBirimCI().Kayit(paramIslem.EbysSemaBirimBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysSemaBirimBilgisi = new EbysSemaBirimCI().Iptal(paramIslem.EbysSemaBirimBilgisi,paramIslem.ServisKontrol);
                // A non-empty SonucAciklama sets IslemSonuc true and is copied out. An empty one
                // leaves both fields as sent.
                if (paramIslem.EbysSemaBirimBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysSemaBirimBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The literal SONKOD is passed, and the request's record is not read.
                paramIslem.EbysSemaBirimBilgisi = new EbysSemaBirimCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            // Any command other than the five above returns null.
            return null;
        }

        public DataSet GridListe(EbysSemaBirimType paramIslem)
        {
            EbysSemaBirimType islem = new EbysSemaBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            islem.gridListe = new EbysSemaBirimCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }

        public DataSet SemaBirimListe(EbysSemaBirimType paramIslem)
        {
            EbysSemaBirimType islem = new EbysSemaBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // This uses the same three filters as GridListe but queries through SemaBirimDoldur.
            islem.gridListe = new EbysSemaBirimCI().SemaBirimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }
        public DataSet SemaEklenenBirimListe(EbysSemaBirimType paramIslem)
        {
            EbysSemaBirimType islem = new EbysSemaBirimType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Units already added come from SemaEkliBirimDoldur, again filtered by type, code and
            // name.
            islem.gridListe = new EbysSemaBirimCI().SemaEkliBirimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return islem.gridListe;
        }
    }
}
