/*
 * Serves archive format records by handing each call to a fresh EbysArsivFormatCI instance, so the
 * class keeps no state between calls. Every public method first passes the caller's ServisKontrol
 * to ServisIstekIslemCI.IstekKontrol and only then calls the CI layer. Islem changes and returns
 * the same paramIslem object, replacing EbysArsivFormatBilgisi with the CI result. The list
 * methods return a DataSet and leave paramIslem unchanged.
 */
using System.Data;
using System.Web.Services;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysArsivFormat : IEbysArsivFormat
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysArsivFormatType Islem(string komut, EbysArsivFormatType paramIslem)
        {
            // This runs before the command is compared, so even an unknown command goes through
            // the request check before null comes back.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Commands are matched by exact, case-sensitive string equality; for example "okuid"
            // matches no branch and the method returns null.
            if (komut == "OKUID")
            {
                paramIslem.EbysArsivFormatBilgisi = new EbysArsivFormatCI().OkuId(paramIslem.EbysArsivFormatBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.EbysArsivFormatBilgisi = new EbysArsivFormatCI().OkuKey(paramIslem.EbysArsivFormatBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysArsivFormatBilgisi = new EbysArsivFormatCI().Kayit(paramIslem.EbysArsivFormatBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysArsivFormatBilgisi = new EbysArsivFormatCI().Iptal(paramIslem.EbysArsivFormatBilgisi, paramIslem.ServisKontrol);
                // IslemSonuc becomes true only when the cancelled record returns a non-empty
                // SonucAciklama, and that text is copied along; with an empty text both result
                // fields keep what the caller sent.
                if (paramIslem.EbysArsivFormatBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysArsivFormatBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The literal "SONKOD" is passed, not anything from the request, so the incoming
                // EbysArsivFormatBilgisi is simply replaced.
                paramIslem.EbysArsivFormatBilgisi = new EbysArsivFormatCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The command string itself is forwarded as the direction, and the caller's Kodu
                // is the position to move from.
                paramIslem.EbysArsivFormatBilgisi = new EbysArsivFormatCI().KayitKonumlan(komut, paramIslem.EbysArsivFormatBilgisi.Kodu);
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
        public DataSet GridListe(EbysArsivFormatType paramIslem)
        {
            EbysArsivFormatType lType = new EbysArsivFormatType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The DataSet passes through gridListe of a throwaway instance; the caller's
            // paramIslem is left as it was.
            lType.gridListe = new EbysArsivFormatCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return lType.gridListe;
        }

        /// <summary>
        /// ArsivFormatLogListe : ArsivFormat Log bilgilerini listeletmek için kullanýrlýr. 
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet ArsivFormatLogListe(EbysArsivFormatType paramIslem)
        {
            EbysArsivFormatType lType = new EbysArsivFormatType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Filters are the log id, two date bounds and a user id taken from paramIslem.
            lType.gridListe = new EbysArsivFormatCI().ArsivFormatLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2,
                paramIslem.aramaLogKullaniciID);
            return lType.gridListe;
        }

        #endregion
    }
}
