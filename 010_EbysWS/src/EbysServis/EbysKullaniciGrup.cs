/*
 * Serves user group records by handing each request to a newly created EbysKullaniciGrupCI, so
 * calls share no state. Every method validates ServisKontrol through
 * ServisIstekIslemCI.IstekKontrol before the CI call. Islem chooses its action from a command
 * string, stores the CI's record in paramIslem.EbysKullaniciGrupBilgisi and returns that same
 * object. GridListe and KullaniciGrupLogListe return DataSets built from the search fields.
 */
using System.Data;
using System.Web.Services;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysKullaniciGrup : IEbysKullaniciGrup
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysKullaniciGrupType Islem(string komut, EbysKullaniciGrupType paramIslem)
        {
            // This check is done once, up front, for every command, so no branch can reach the CI
            // without it.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // An exact, case-sensitive string match; a command in another case, such as "Kayit",
            // returns null without saving.
            if (komut == "OKUID")
            {
                paramIslem.EbysKullaniciGrupBilgisi = new EbysKullaniciGrupCI().OkuId(paramIslem.EbysKullaniciGrupBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // Reads by the Kodu field, while OKUID above reads by Id; each branch uses only
                // its own key.
                paramIslem.EbysKullaniciGrupBilgisi = new EbysKullaniciGrupCI().OkuKey(paramIslem.EbysKullaniciGrupBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKullaniciGrupBilgisi = new EbysKullaniciGrupCI().Kayit(paramIslem.EbysKullaniciGrupBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // IslemSonuc is raised only when SonucAciklama is non-empty, and that text becomes
                // IslemSonucAciklama; an empty text leaves both fields as sent.
                paramIslem.EbysKullaniciGrupBilgisi = new EbysKullaniciGrupCI().Iptal(paramIslem.EbysKullaniciGrupBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysKullaniciGrupBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKullaniciGrupBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The fixed argument "SONKOD" means the incoming record plays no part in this
                // lookup.
                paramIslem.EbysKullaniciGrupBilgisi = new EbysKullaniciGrupCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The navigation command goes to the CI as it is, with the caller's Kodu as the
                // starting record.
                paramIslem.EbysKullaniciGrupBilgisi = new EbysKullaniciGrupCI().KayitKonumlan(komut, paramIslem.EbysKullaniciGrupBilgisi.Kodu);
                return paramIslem;
            }
            else return null;
        }

        #endregion

        /// <summary>
        /// GridList : Girilen koþullarýna(paramIslem parametresi) uygun verileri bulur. 
        /// Geriye DataSet döner.
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet GridListe(EbysKullaniciGrupType paramIslem)
        {
            EbysKullaniciGrupType lType = new EbysKullaniciGrupType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The search criteria come from paramIslem; the rows are returned through a fresh
            // instance, not through the caller's object.
            lType.gridListe = new EbysKullaniciGrupCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return lType.gridListe;
        }

        /// <summary>
        /// KullaniciGrupLogListe : KullaniciGrup Log bilgilerini listeletmek için kullanýrlýr. 
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet KullaniciGrupLogListe(EbysKullaniciGrupType paramIslem)
        {
            EbysKullaniciGrupType lType = new EbysKullaniciGrupType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Log rows are filtered by log id, two dates and user id, all taken from paramIslem.
            lType.gridListe = new EbysKullaniciGrupCI().KullaniciGrupLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2,
                paramIslem.aramaLogKullaniciID);
            return lType.gridListe;
        }

        #endregion
    }
}
