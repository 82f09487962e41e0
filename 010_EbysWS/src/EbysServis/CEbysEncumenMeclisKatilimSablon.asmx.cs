/*
 * Serves EbysEncumenMeclisKatilimSablon records and their detail rows through
 * EbysEncumenMeclisKatilimSablonCI. Islem reads by Id or by EbysBirimID, and wraps save and cancel
 * in transactions that roll back when the CI reports a SonucAciklama. IslemDetay saves or cancels
 * detail rows without a transaction scope, and two web methods return the header and detail grids.
 * Every method passes ServisKontrol to ServisIstekIslemCI.IstekKontrol before anything else.
 */
using BelmeRo.WS.CIslem;
using Ebys.Lib.CInterface;
using Ebys.Lib.CLib;
using Ebys.WS.CIslem;
using System.Data;
using System.Transactions;
using System.Web;
using System.Web.Services;

namespace Ebys.WS.EbysServis
{
    public class EbysEncumenMeclisKatilimSablon : IEbysEncumenMeclisKatilimSablon
    {

        /// <summary>
        /// Commands match case-sensitively; anything besides the four handled ones returns null.
        /// </summary>
        public EbysEncumenMeclisKatilimSablonType Islem(string komut, EbysEncumenMeclisKatilimSablonType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonCI().OkuId(paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // OKUKEY looks the record up by EbysBirimID, not by a code.
                paramIslem.EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonCI().OkuKey(paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.EbysBirimID);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {

                // The default scope joins or starts an ambient transaction, and Kayit's enlisted
                // writes commit only if Complete below runs.
                using (TransactionScope scope_islem = new TransactionScope())
                {
                    paramIslem.EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonCI().Kayit(paramIslem.EbysEncumenMeclisKatilimSablonBilgisi, paramIslem.ServisKontrol);
                    if (paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.SonucAciklama.Length > 0)
                    {
                        // With a non-empty SonucAciklama, the scope is disposed uncompleted,
                        // rolling the save back. The message goes back in IslemSonucAciklama with
                        // IslemSonuc set true.
                        paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.SonucAciklama; scope_islem.Dispose(); return paramIslem;
                    }

                    scope_islem.Complete();
                }

                return paramIslem;
            }
            else if (komut == "IPTAL")
            {

                // Unlike the sibling services, cancel is transactional here too: a reported
                // SonucAciklama aborts the scope the same way as in KAYIT.
                using (TransactionScope scope_islem = new TransactionScope())
                {

                    paramIslem.EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonCI().Iptal(paramIslem.EbysEncumenMeclisKatilimSablonBilgisi, paramIslem.ServisKontrol);
                    if (paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.SonucAciklama.Length > 0)
                    {
                        paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.SonucAciklama; scope_islem.Dispose(); return paramIslem;
                    }

                    scope_islem.Complete();
                }
                return paramIslem;
            }
            else return null;

        }
        /// <summary>
        /// Detail commands reach the CI's KayitDetay and IptalDetay but still use the
        /// EbysEncumenMeclisKatilimSablonBilgisi property of the detail type. Only KAYIT and IPTAL
        /// are recognised; any other command returns null.
        /// </summary>
        [WebMethod]
        public EbysEncumenMeclisKatilimSablonDetayType IslemDetay(string komut, EbysEncumenMeclisKatilimSablonDetayType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {                
                // KayitDetay's result is returned without checking SonucAciklama and without a
                // transaction scope.
                paramIslem.EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonCI().KayitDetay(paramIslem.EbysEncumenMeclisKatilimSablonBilgisi, paramIslem.ServisKontrol);        
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEncumenMeclisKatilimSablonBilgisi = new EbysEncumenMeclisKatilimSablonCI().IptalDetay(paramIslem.EbysEncumenMeclisKatilimSablonBilgisi, paramIslem.ServisKontrol);
                // For detail cancels, a non-empty SonucAciklama is only reported in
                // IslemSonucAciklama with IslemSonuc true; nothing is rolled back here.
                if (paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysEncumenMeclisKatilimSablonBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else
                return null;
        }
        [WebMethod]
        public DataSet GridListe(EbysEncumenMeclisKatilimSablonType paramIslem)
        {
            EbysEncumenMeclisKatilimSablonType donenIslem = new EbysEncumenMeclisKatilimSablonType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Besides type, code and name, the header grid is narrowed by aramaKullaniciId and
            // aramaBirimId.
            donenIslem.gridListe = new EbysEncumenMeclisKatilimSablonCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi, paramIslem.aramaKullaniciId, paramIslem.aramaBirimId);
            return donenIslem.gridListe;
        }

        [WebMethod]
        public DataSet GridDetayListe(EbysEncumenMeclisKatilimSablonDetayType paramIslem)
        {
            EbysEncumenMeclisKatilimSablonDetayType donenIslem = new EbysEncumenMeclisKatilimSablonDetayType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The detail grid takes only type, code and name filters, with no user or unit
            // scoping.
            donenIslem.gridListe = new EbysEncumenMeclisKatilimSablonCI().gridDetayDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return donenIslem.gridListe;
        }
    }
}
