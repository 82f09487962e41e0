/*
 * Serves document-type records through EbysBelgeTurCI. Islem handles reads by Id or by type and
 * code, save, cancel, last-code lookup and stepping between records. The web methods return the
 * list grid and a change log, write a report template, and fetch document metadata. Every method
 * first runs ServisIstekIslemCI.IstekKontrol on the request's ServisKontrol, then creates a new CI
 * object for its single call.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using Oracle.DataAccess.Client;
using BelmeRo.WS.CIslem;
using System.Data.Common;


namespace Ebys.WS.EbysServis
{
    public class EbysBelgeTur : IEbysBelgeTur
    {
        /// <summary>
        /// Unmatched or differently cased commands return null. Every matched branch replaces
        /// EbysBelgeTurBilgisi and returns the request object itself, so the other fields travel
        /// back on the same instance.
        /// </summary>
        public EbysBelgeTurType Islem(string komut, EbysBelgeTurType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysBelgeTurBilgisi = new EbysBelgeTurCI().OkuId(paramIslem.EbysBelgeTurBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Unlike OKUID, this lookup is keyed by aramaBelgeTuru together with the record's
                // Kodu.
                paramIslem.EbysBelgeTurBilgisi = new EbysBelgeTurCI().OkuKey(paramIslem.aramaBelgeTuru, paramIslem.EbysBelgeTurBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {

                paramIslem.EbysBelgeTurBilgisi = new EbysBelgeTurCI().Kayit(paramIslem.EbysBelgeTurBilgisi, paramIslem.ServisKontrol);

                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysBelgeTurBilgisi = new EbysBelgeTurCI().Iptal(paramIslem.EbysBelgeTurBilgisi, paramIslem.ServisKontrol);

                // A non-empty SonucAciklama is promoted to IslemSonucAciklama and sets IslemSonuc
                // true; an empty one leaves the caller's values untouched.
                if (paramIslem.EbysBelgeTurBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysBelgeTurBilgisi.SonucAciklama;
                }

                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The command text itself, "SONKOD", is passed on to OkuSonKod together with
                // aramaBelgeTuru.
                paramIslem.EbysBelgeTurBilgisi = new EbysBelgeTurCI().OkuSonKod(paramIslem.aramaBelgeTuru, komut);
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {

                // All four step commands share one call. KayitKonumlan receives the literal
                // command, so it decides from the current Kodu within aramaBelgeTuru which record
                // is read.
                paramIslem.EbysBelgeTurBilgisi = new EbysBelgeTurCI().KayitKonumlan(paramIslem.aramaBelgeTuru, komut, paramIslem.EbysBelgeTurBilgisi.Kodu);

                return paramIslem;
            }
            else return null;
        }
        [WebMethod]
        public DataSet GridListe(EbysBelgeTurType paramIslem)
        {
            EbysBelgeTurType donenIslem = new EbysBelgeTurType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            donenIslem.gridListe = new EbysBelgeTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return donenIslem.gridListe;
        }
        [WebMethod]
        public DataSet BelgeTurLogListe(EbysBelgeTurType paramIslem)
        {
            EbysBelgeTurType donenIslem = new EbysBelgeTurType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The log is filtered by aramalogID, the two date bounds aramaLogTarih1 and
            // aramaLogTarih2, and aramaLogKullaniciID, passed in that order.
            donenIslem.gridListe = new EbysBelgeTurCI().BelgeTurLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);


            return donenIslem.gridListe;
        }
        [WebMethod]
        public void RaporSablonYaz(EbysBelgeTurType paramIslem)
        {
            EbysBelgeTurType donenIslem = new EbysBelgeTurType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The template content in Icerik is written against the record Id; nothing is returned
            // to the caller.
            new EbysBelgeTurCI().RaporSablonYaz(paramIslem.EbysBelgeTurBilgisi.Id, paramIslem.EbysBelgeTurBilgisi.Icerik);
        }
        [WebMethod]
        public DataTable BelgeUstVeriBilgisiGetir(EbysBelgeTurType paramIslem, long paramID)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The metadata lookup uses paramID; paramIslem serves only for the request check.
            return new EbysEvrakCI().BelgeUstVeriGetir(paramID);
        }
    }
}
