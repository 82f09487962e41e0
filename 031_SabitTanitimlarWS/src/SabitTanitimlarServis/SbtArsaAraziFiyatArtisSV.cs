/*
 * Exposes web-service operations for yearly land and plot price increase data. The operations read
 * yearly rates for a year, read the neighbourhood and land price tables for a year, and save
 * neighbourhood and land-type price records. Each operation first runs the request check on the
 * caller's ServisKontrol. It then hands the search year or the incoming object to a CIslem class
 * and wraps any result in a fresh response object. The saving operations stamp the incoming object
 * with a log number taken from the current clock ticks before passing it on, and they return an
 * empty response.
 */
using System;
using Kent.Common;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtArsaAraziFiyatArtisSV : Lib.CInterface.ISbtArsaAraziFiyatArtisSV
    {

        #region GELENEK ARAZI DEGERI KAYITLARI...
        /// <summary>
        /// SABITTANITIMLAR ARSA ARAZI FIYAT ARTIS OKU KEY
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtArsaAraziFiyatArtisType OkuKey(Lib.CInterface.SbtArsaAraziFiyatArtisType pType)
        {
            // Only SbtYillikOranlar is filled on the new response, with the rates
            // SbtYillikOranlarCI returns for the requested AramaYili.
            Lib.CInterface.SbtArsaAraziFiyatArtisType xSonuc = new Lib.CInterface.SbtArsaAraziFiyatArtisType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.SbtYillikOranlar = new CIslem.SbtYillikOranlarCI().OkuKey(pType.AramaYili);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR ARSA ARAZI FIYAT ARTIS MAHALLE OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtArsaAraziFiyatArtisType MahalleOku(Lib.CInterface.SbtArsaAraziFiyatArtisType pType)
        {
            Lib.CInterface.SbtArsaAraziFiyatArtisType xSonuc = new Lib.CInterface.SbtArsaAraziFiyatArtisType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The table from MahallCsbmArtis for AramaYili is added to the response's Data tables,
            // so callers read it from there rather than from a typed field.
            System.Data.DataTable xDT = new CIslem.SbtMahalleCsbmFiyatlariCI().MahallCsbmArtis(pType.AramaYili);
            xSonuc.Data.Tables.Add(xDT);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR ARSA ARAZI FIYAT ARTIS MAHALLE KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtMahalleCsbmFiyatlariType MahalleKayit(Lib.CInterface.SbtMahalleCsbmFiyatlariType pType)
        {
            // The log number is the DateTime.Now tick count converted with KentString. It is
            // written onto pType so that Kayit receives it together with the record.
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            Lib.CInterface.SbtMahalleCsbmFiyatlariType xSonuc = new Lib.CInterface.SbtMahalleCsbmFiyatlariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            pType.LogIslemNo = xLogIslemNo;
            new CIslem.SbtMahalleCsbmFiyatlariCI().Kayit(pType);
            // Nothing from Kayit is copied back, so the caller gets an empty
            // SbtMahalleCsbmFiyatlariType.
            return xSonuc;
        }
        #endregion

        #region ARAZI DEGERI KAYITLARI...

        /// <summary>
        /// SABITTANITIMLAR ARSA ARAZI FIYAT ARTIS ARAZI OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtArsaAraziFiyatArtisType AraziOku(Lib.CInterface.SbtArsaAraziFiyatArtisType pType)
        {
            Lib.CInterface.SbtArsaAraziFiyatArtisType xSonuc = new Lib.CInterface.SbtArsaAraziFiyatArtisType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Land prices for AramaYili come from SbtAraziFiyatlariCI.DataYukle and are added as a
            // table to the response's Data.
            System.Data.DataTable xDT = new CIslem.SbtAraziFiyatlariCI().DataYukle(pType.AramaYili);
            xSonuc.Data.Tables.Add(xDT);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR ARSA ARAZI FIYAT ARTIS ARAZI KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtAraziTipiFiyatlariType AraziKayit(Lib.CInterface.SbtAraziTipiFiyatlariType pType)
        {
            // Here the log number is set before the request check, unlike in MahalleKayit; in both
            // methods it is on pType before Kayit runs.
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.LogIslemNo = xLogIslemNo;
            Lib.CInterface.SbtAraziTipiFiyatlariType xSonuc = new Lib.CInterface.SbtAraziTipiFiyatlariType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new CIslem.SbtAraziFiyatlariCI().Kayit(pType);
            return xSonuc;
        }
        #endregion
    }
}
