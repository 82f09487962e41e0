/*
 * Serves reading, saving and cancelling of EbysBirimYetki records and several list queries, all
 * through EbysBirimYetkiCI. Every method first passes the request's ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol and only then does its work. Islem dispatches on a command
 * string and returns the same object it received, with its record replaced. The list methods
 * return only a DataSet.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Data;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysBirimYetki
    /// </summary>
    public class EbysBirimYetki : IEbysBirimYetki
    {
        /// <summary>
        /// Islem
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public EbysBirimYetkiType Islem(string komut, EbysBirimYetkiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Commands are compared with ==, so matching is exact and case-sensitive: "okuid"
            // falls through to the null return.
            if (komut == "OKUID")
            {
                // Only the Id of the incoming record is used, and the whole record is replaced by
                // what OkuId returns.
                paramIslem.EbysBirimYetkiBilgisi = new EbysBirimYetkiCI().OkuId(paramIslem.EbysBirimYetkiBilgisi.Id);
                return paramIslem;
            }
            if (komut == "KAYIT")
            {
                // Kayit also receives ServisKontrol. IslemSonuc and IslemSonucAciklama are left as
                // the caller sent them.
                paramIslem.EbysBirimYetkiBilgisi = new EbysBirimYetkiCI().Kayit(paramIslem.EbysBirimYetkiBilgisi, paramIslem.ServisKontrol);

                return paramIslem;
            }
            if (komut == "IPTAL")
            {
                paramIslem.EbysBirimYetkiBilgisi = new EbysBirimYetkiCI().Iptal(paramIslem.EbysBirimYetkiBilgisi, paramIslem.ServisKontrol);
                // SonucAciklama must not be null here because Length is read directly. A non-empty
                // text, even one character long, sets IslemSonuc true and copies the text; an
                // empty one leaves both fields as sent.
                if (paramIslem.EbysBirimYetkiBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysBirimYetkiBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            // Any command other than the three above yields null rather than an error.
            return null;
        }

        /// <summary>
        /// gridDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet GridListe(EbysBirimYetkiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The new object only carries the result back: its DataSet is returned and the object
            // itself is dropped.
            EbysBirimYetkiType rIslem = new EbysBirimYetkiType();

            rIslem.gridListe = new EbysBirimYetkiCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return rIslem.gridListe;
        }

        /// <summary>
        /// BirimYetkiLog
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet BirimYetkiLogListe(EbysBirimYetkiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysBirimYetkiType rIslem = new EbysBirimYetkiType();

            // The log query takes an id, a two-date range and a user id, all passed through
            // unchanged.
            rIslem.gridListe = new EbysBirimYetkiCI().BirimYetkiLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2, paramIslem.aramaLogKullaniciID);
            return rIslem.gridListe;
        }

        /// <summary>
        /// KullaniciDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet KullaniciDoldur(EbysBirimYetkiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysBirimYetkiType rIslem = new EbysBirimYetkiType();

            // KullaniciDoldur and PersonelDoldur take the same three search fields as GridListe
            // and differ only in the CI method they call.
            rIslem.gridKullanici = new EbysBirimYetkiCI().KullaniciDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return rIslem.gridKullanici;
        }

        /// <summary>
        /// PersonelDoldur
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public DataSet PersonelDoldur(EbysBirimYetkiType paramIslem)
        {
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            EbysBirimYetkiType rIslem = new EbysBirimYetkiType();

            rIslem.gridPersonel = new EbysBirimYetkiCI().PersonelDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return rIslem.gridPersonel;
        }
    }
}
