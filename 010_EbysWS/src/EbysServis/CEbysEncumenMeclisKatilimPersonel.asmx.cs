/*
 * Serves EbysEncumenMeclisKatilimPersonel records through EbysEncumenMeclisKatilimPersonelCI.
 * Islem reads one record by Id, saves it inside a transaction, or cancels it. Two web methods
 * return the participation list and a personnel list. Every method checks ServisKontrol with
 * ServisIstekIslemCI.IstekKontrol first.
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
    public class EbysEncumenMeclisKatilimPersonel : IEbysEncumenMeclisKatilimPersonel
    {

        /// <summary>
        /// Commands compare case-sensitively, and unlisted ones return null. Matched branches store
        /// the CI result on the request and return that same object.
        /// </summary>
        public EbysEncumenMeclisKatilimPersonelType Islem(string komut, EbysEncumenMeclisKatilimPersonelType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "OKUID")
            {
                paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi = new EbysEncumenMeclisKatilimPersonelCI().OkuId(paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {

                // A default TransactionScope joins an existing ambient transaction or starts one
                // at Serializable isolation. Database work inside Kayit that enlists in it is
                // committed only if Complete is reached.
                using (TransactionScope scope_islem = new TransactionScope())
                {
                    paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi = new EbysEncumenMeclisKatilimPersonelCI().Kayit(paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi, paramIslem.ServisKontrol);
                    if (paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi.SonucAciklama.Length > 0)
                    {
                        // When SonucAciklama is non-empty, it is promoted to the response and the
                        // scope is disposed before Complete. This aborts the transaction, so the
                        // save is rolled back while the message still returns to the caller.
                        paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi.SonucAciklama; scope_islem.Dispose(); return paramIslem;
                    }
                    scope_islem.Complete();
                }

                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi = new EbysEncumenMeclisKatilimPersonelCI().Iptal(paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi, paramIslem.ServisKontrol);

                // IPTAL opens no scope of its own, so whatever Iptal writes stands even when it
                // reports a SonucAciklama.
                if (paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true; paramIslem.IslemSonucAciklama = paramIslem.EbysEncumenMeclisKatilimPersonelBilgisi.SonucAciklama;
                }
                return paramIslem;
            }

            else return null;
        }
        [WebMethod]
        public DataSet KatilanPersonelListe(EbysEncumenMeclisKatilimPersonelType paramIslem)
        {
            EbysEncumenMeclisKatilimPersonelType donenIslem = new EbysEncumenMeclisKatilimPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Filters the participation list by type, code and name only.
            donenIslem.gridListe = new EbysEncumenMeclisKatilimPersonelCI().KatilimDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return donenIslem.gridListe;
        }

        [WebMethod]
        public DataSet PersonelListe(EbysEncumenMeclisKatilimPersonelType paramIslem)
        {
            EbysEncumenMeclisKatilimPersonelType donenIslem = new EbysEncumenMeclisKatilimPersonelType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Adds aramaAktif to the type, code and name filters used by KatilanPersonelListe.
            donenIslem.gridListe = new EbysEncumenMeclisKatilimPersonelCI().PersonelDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi,paramIslem.aramaAktif);
            return donenIslem.gridListe;
        }
    }
}
