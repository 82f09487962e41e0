/*
 * Web-service operations for unit records: an existence check, reads by id or code, the last code,
 * save, cancel, navigation to the first, previous, next or last record, and list or table lookups.
 * Every method builds a new SbtBirimType response and runs IstekKontrol on the request's
 * ServisKontrol. It then delegates to a fresh SbtBirimCI and places the result in one field of the
 * response. Save and cancel stamp birimBilgisi with a tick-based log number and also pass
 * ServisKontrol down to the lower layer. No state is kept between calls, because each helper
 * object is created per call.
 */
using System;
using Kent.Common;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtBirimSV : Lib.CInterface.ISbtBirimSV
    {
        /// <summary>
        /// SABITTANITIMLAR BIRIM VERI KONTROL
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType VeriKontrol(Lib.CInterface.SbtBirimType pType)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The result of TablodaKakitVarmi is returned in AramaKodu rather than in a field of
            // its own, so callers read the check result from that field.
            xSonuc.AramaKodu = new CIslem.SbtBirimCI().TablodaKakitVarmi();
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU OKU ID
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType OkId(Lib.CInterface.SbtBirimType pType)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only birimBilgisi.Id is used from the request, so the request must carry a
            // birimBilgisi object.
            xSonuc.birimBilgisi = new CIslem.SbtBirimCI().OkuId(pType.birimBilgisi.Id);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU OKU KEY
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType OkuKey(Lib.CInterface.SbtBirimType pType)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The lookup uses birimBilgisi.Kodu, and the returned object replaces the response's
            // birimBilgisi.
            xSonuc.birimBilgisi = new CIslem.SbtBirimCI().OkuKey(pType.birimBilgisi.Kodu);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType Kayit(Lib.CInterface.SbtBirimType pType)
        {
            // The log number goes onto the incoming birimBilgisi, so SbtBirimCI.Kayit receives it
            // along with ServisKontrol. The object Kayit returns becomes the response.
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.birimBilgisi.LogIslemNo = xLogIslemNo;
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.birimBilgisi = new CIslem.SbtBirimCI().Kayit(pType.birimBilgisi, pType.ServisKontrol);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU OKU SON KOD
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType OkuSonKod(Lib.CInterface.SbtBirimType pType)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The last code is written into Kodu of the response's own birimBilgisi; the object
            // itself is not replaced.
            xSonuc.birimBilgisi.Kodu = new CIslem.SbtBirimCI().OkuSonKod();
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU IPTAL
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType Iptal(Lib.CInterface.SbtBirimType pType)
        {
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.birimBilgisi.LogIslemNo = xLogIslemNo;
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.birimBilgisi = new CIslem.SbtBirimCI().Iptal(pType.birimBilgisi, pType.ServisKontrol);
            // A non-empty SonucAciklama from Iptal is copied to IslemSonucAciklama and IslemSonuc
            // is set to true, so true here means a message came back. An empty string leaves both
            // fields as the new response holds them.
            if (xSonuc.birimBilgisi.SonucAciklama.Length>0)
            {
                xSonuc.IslemSonuc = true;
                xSonuc.IslemSonucAciklama = xSonuc.birimBilgisi.SonucAciklama;
            }
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU KAYIT KONUMLAN
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType Islem(string komut, Lib.CInterface.SbtBirimType pType)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only the four navigation commands reach KayitKonumlan, which starts from
            // birimBilgisi.Kodu. Any other komut returns null after the request check, not an
            // empty response, so callers must handle null.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                xSonuc.birimBilgisi = new CIslem.SbtBirimCI().KayitKonumlan(komut, pType.birimBilgisi.Kodu);
                return xSonuc;
            }
            return null;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM TAMKODU LISTE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType Liste(Lib.CInterface.SbtBirimType pType)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The search type, code and name are passed on unchanged, and the result goes into
            // Liste.
            xSonuc.Liste = new CIslem.SbtBirimCI().Liste(pType.AramaTuru, pType.AramaKodu, pType.AramaAdi);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR BIRIM BIRIMDOLDUR
        /// </summary>
        /// <param name="paramIslem"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtBirimType BirimDoldur(Lib.CInterface.SbtBirimType paramIslem)
        {
            Lib.CInterface.SbtBirimType xSonuc = new Lib.CInterface.SbtBirimType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // This takes the same three search inputs as Liste, but the result is a DataTable
            // added to Data instead of a typed list.
            System.Data.DataTable xDT = new CIslem.SbtBirimCI().BirimDoldur(paramIslem.AramaTuru, paramIslem.AramaKodu, paramIslem.AramaAdi);
            xSonuc.Data.Tables.Add(xDT);
            return xSonuc;
        }
    }
}
