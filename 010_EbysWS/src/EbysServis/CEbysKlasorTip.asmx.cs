/*
 * Serves EbysKlasorTip records through EbysKlasorTipCI. Islem dispatches read by Id or Kodu, save,
 * cancel, last-code lookup and record stepping, and GridListe returns a filtered DataSet. Deneme
 * builds a fixed two-row table in memory and returns it as JSON, without touching the CI layer or
 * the request check.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace Ebys.WS.EbysServis
{
    public class EbysKlasorTip : IEbysKlasorTip
    {
        /// <summary>
        /// Unlisted or differently cased commands return null. Matched branches overwrite
        /// EbysKlasorTipBilgisi and return the request itself.
        /// </summary>
        public EbysKlasorTipType Islem(string komut, EbysKlasorTipType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysKlasorTipBilgisi = new EbysKlasorTipCI().OkuId(paramIslem.EbysKlasorTipBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.EbysKlasorTipBilgisi = new EbysKlasorTipCI().OkuKey(paramIslem.EbysKlasorTipBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                

                paramIslem.EbysKlasorTipBilgisi = new EbysKlasorTipCI().Kayit(paramIslem.EbysKlasorTipBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysKlasorTipBilgisi = new EbysKlasorTipCI().Iptal(paramIslem.EbysKlasorTipBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama is promoted to IslemSonucAciklama with IslemSonuc set
                // true; an empty one leaves both unchanged.
                if (paramIslem.EbysKlasorTipBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysKlasorTipBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // OkuSonKod receives only the command text, with no type filter, unlike the
                // document-type service.
                paramIslem.EbysKlasorTipBilgisi = new EbysKlasorTipCI().OkuSonKod(komut);
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {

                // The four step commands share one call that passes the literal command and the
                // current Kodu, leaving the choice of direction to KayitKonumlan.
                paramIslem.EbysKlasorTipBilgisi = new EbysKlasorTipCI().KayitKonumlan(komut, paramIslem.EbysKlasorTipBilgisi.Kodu);

                return paramIslem;
            }
            else return null;
        }
        public DataSet GridListe(EbysKlasorTipType paramIslem)
        {
            EbysKlasorTipType donenIslem = new EbysKlasorTipType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            donenIslem.gridListe = new EbysKlasorTipCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return donenIslem.gridListe;
        }

        /// <summary>
        /// Takes no input and runs no ServisKontrol check. Each row becomes one dictionary keyed by
        /// column name, so JavaScriptSerializer emits a JSON array of objects. With the two rows
        /// below, the result is a two-element array whose first object has ID "1" and ADI "Yazı".
        /// </summary>
        public string Deneme()
        {
            DataTable dt = new DataTable("TIP");
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("ADI", typeof(string));

            dt.Rows.Add(new object[] { "1", "Yazı" });
            dt.Rows.Add(new object[] { "2", "Olur Yazısı" });

            JavaScriptSerializer serializer = new JavaScriptSerializer();

            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            Dictionary<string, object> row;
            foreach (DataRow dr in dt.Rows)
            {
                row = new Dictionary<string, object>();
                foreach (DataColumn col in dt.Columns)
                {
                    row.Add(col.ColumnName, dr[col]);
                }
                rows.Add(row);
            }

            return serializer.Serialize(rows);
        }
    }
}
