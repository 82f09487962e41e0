/*
 * Serves document type records through EbysEvrakTurCI, creating a new instance on every call and
 * keeping no fields. Each method runs ServisIstekIslemCI.IstekKontrol on ServisKontrol before
 * reaching the CI layer. Islem routes a command string to read by id or code, save, cancel, fetch
 * the last code or move between records. It writes the CI result back into paramIslem and returns
 * that same object. The grid and log methods return only a DataSet.
 */
using System.Data;
using System.Web.Services;
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using BelmeRo.WS.CIslem;
using System.Transactions;

namespace Ebys.WS.EbysServis
{
    public class EbysEvrakTur : IEbysEvrakTur
    {
        #region Servis Ýþlem Metotlarý

        #region Ýþlem

        public EbysEvrakTurType Islem(string komut, EbysEvrakTurType paramIslem)
        {
            // The request check comes first for every command, including ones that end in a null
            // return.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The match is exact and case-sensitive, and any unlisted command falls through to
            // null.
            if (komut == "OKUID")
            {
                paramIslem.EbysEvrakTurBilgisi = new EbysEvrakTurCI().OkuId(paramIslem.EbysEvrakTurBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "OKUKEY")
            {
                paramIslem.EbysEvrakTurBilgisi = new EbysEvrakTurCI().OkuKey(paramIslem.EbysEvrakTurBilgisi.Kodu);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysEvrakTurBilgisi = new EbysEvrakTurCI().Kayit(paramIslem.EbysEvrakTurBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                // Cancel reports success only through SonucAciklama; a non-empty text sets
                // IslemSonuc to true and copies the text, and an empty one changes neither field.
                paramIslem.EbysEvrakTurBilgisi = new EbysEvrakTurCI().Iptal(paramIslem.EbysEvrakTurBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysEvrakTurBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysEvrakTurBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // The constant "SONKOD" is the only argument, so whatever record the caller sent
                // is discarded.
                paramIslem.EbysEvrakTurBilgisi = new EbysEvrakTurCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON are forwarded as given, with
                // the caller's Kodu as the current position.
                paramIslem.EbysEvrakTurBilgisi = new EbysEvrakTurCI().KayitKonumlan(komut, paramIslem.EbysEvrakTurBilgisi.Kodu);
                return paramIslem;
            }
            else return null;
        }

        public void Dosya(byte[] paramIslem)
        {
        }

        #endregion

        /// <summary>
        /// GridList : Girilen koþullarýna(paramIslem parametresi) uygun verileri bulur. 
        /// Geriye DataSet döner.
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet GridListe(EbysEvrakTurType paramIslem)
        {
            EbysEvrakTurType lType = new EbysEvrakTurType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // Search type, code and name from paramIslem pick the rows; paramIslem itself is not
            // modified.
            lType.gridListe = new EbysEvrakTurCI().gridDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);
            return lType.gridListe;
        }

        /// <summary>
        /// EvrakTurLogListe : EvrakTur Log bilgilerini listeletmek için kullanýrlýr. 
        /// </summary>
        /// <param name="paramIslem">Aranacak arama kodu, arama adý, arama tipi, vb.</param>
        /// <returns>DataSet</returns>
        public DataSet EvrakTurLogListe(EbysEvrakTurType paramIslem)
        {
            EbysEvrakTurType lType = new EbysEvrakTurType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The log id, date range and user id are taken unchanged from paramIslem.
            lType.gridListe = new EbysEvrakTurCI().EvrakTurLog(paramIslem.aramalogID, paramIslem.aramaLogTarih1, paramIslem.aramaLogTarih2,
                paramIslem.aramaLogKullaniciID);
            return lType.gridListe;
        }

        #endregion
    }
}
