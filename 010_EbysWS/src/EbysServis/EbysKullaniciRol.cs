/*
 * Serves user role records, creating a fresh EbysKullaniciRolCI for each call and keeping nothing
 * in the class. ServisIstekIslemCI.IstekKontrol checks the caller's ServisKontrol at the start of
 * every public method. Islem maps a command string to read, save, cancel, last-code or navigation
 * calls, puts the returned record back into paramIslem and returns it. The grid and log methods
 * return the CI's DataSet.
 */
using System.Data;
using System.Web.Services;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysKullaniciRol : IEbysKullaniciRol
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysKullaniciRolType Islem(string komut, EbysKullaniciRolType paramIslem)
        {
            // It runs before any branch, so even a command that ends in null is checked first.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Commands must match exactly, including case; anything else leads to the final null
            // return.
            if (komut == "OKUID")
            {
                paramIslem.EbysKullaniciRolBilgisi = new EbysKullaniciRolCI().OkuId(paramIslem.EbysKullaniciRolBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                // The lookup key here is Kodu rather than Id.
                paramIslem.EbysKullaniciRolBilgisi = new EbysKullaniciRolCI().OkuKey(paramIslem.EbysKullaniciRolBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysKullaniciRolBilgisi = new EbysKullaniciRolCI().Kayit(paramIslem.EbysKullaniciRolBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // A non-empty SonucAciklama on the cancelled record sets IslemSonuc to true and
                // copies the text; an empty text leaves both as the caller sent them.
                paramIslem.EbysKullaniciRolBilgisi = new EbysKullaniciRolCI().Iptal(paramIslem.EbysKullaniciRolBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysKullaniciRolBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysKullaniciRolBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // Only the constant "SONKOD" is sent, so the fields of the incoming record are
                // overwritten by the result.
                paramIslem.EbysKullaniciRolBilgisi = new EbysKullaniciRolCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four navigation commands are forwarded as they are, with the caller's Kodu
                // as the reference position.
                paramIslem.EbysKullaniciRolBilgisi = new EbysKullaniciRolCI().KayitKonumlan(komut, paramIslem.EbysKullaniciRolBilgisi.Kodu);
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
        public DataSet GridListe(EbysKullaniciRolType paramIslem)
        {
            EbysKullaniciRolType lType = new EbysKullaniciRolType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The DataSet goes through gridListe of a throwaway instance, and paramIslem is left
            // unchanged.
            lType.gridListe = new EbysKullaniciRolCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return lType.gridListe;
        }

        /// <summary>
        /// KullaniciRolLogListe : KullaniciRol Log bilgilerini listeletmek için kullanýrlýr. 
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet KullaniciRolLogListe(EbysKullaniciRolType paramIslem)
        {
            EbysKullaniciRolType lType = new EbysKullaniciRolType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Filters are the log id, the date bounds and the user id, taken unchanged from
            // paramIslem.
            lType.gridListe = new EbysKullaniciRolCI().KullaniciRolLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2,
                paramIslem.aramaLogKullaniciID);
            return lType.gridListe;
        }

        #endregion
    }
}
