/*
 * Web-service operations for additional-accrual tax items: loading the general declaration-type
 * list, reading one tax item by id or by code, reading the items for a declaration type, and
 * saving. Each call checks the request's ServisKontrol, then delegates to a library or CIslem
 * class and fills a fresh response. The save stamps a tick-based log number on the request first
 * and returns an empty response.
 */
using Kent.Common;
using System;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtEkTahakkukVergiKalemiSV : Lib.CInterface.ISbtEkTahakkukVergiKalemiSV
    {
        /// <summary>
        /// SABITTANITIMLAR EK TAHAKKUK VERGI KALEMI BEYANNAME CB YUKLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CLib.GelirBeyanListe cbYukle(Lib.CInterface.SbtEkTahakkukVergiKalemType pType)
        {
            Lib.CLib.GelirBeyanListe xSonuc = new Lib.CLib.GelirBeyanListe();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The list comes from GelirBeyanTipleri.GelirBeyanTipiGenelListe; no field of pType
            // other than ServisKontrol affects it.
            xSonuc.BeyanListe = new Lib.CLib.GelirBeyanTipleri().GelirBeyanTipiGenelListe();
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR EK TAHAKKUK VERGI KALEMI VERGI KALEMI OKU (OKUID, OKUKEY)
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtEkTahakkukVergiKalemType VergiKalemiOku(Lib.CInterface.SbtEkTahakkukVergiKalemType pType)
        {
            Lib.CInterface.SbtEkTahakkukVergiKalemType xSonuc = new Lib.CInterface.SbtEkTahakkukVergiKalemType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // VergiKalemiOkumaSekli picks the lookup: OKUID reads by VergiKalemiId and OKUKEY
            // reads by VergiKalemiKodu. The match is an exact, case-sensitive string comparison,
            // and any other value leaves VergiKalemi as the new response holds it.
            if(pType.VergiKalemiOkumaSekli == "OKUID")
            {
                xSonuc.VergiKalemi = new CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            }
            if (pType.VergiKalemiOkumaSekli == "OKUKEY")
            {
                xSonuc.VergiKalemi = new CIslem.SbtVergiKalemiCI().OkuKey(pType.VergiKalemiKodu);
            }
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR EK TAHAKKUK VERGI KALEMI BEYANTIPI OKU
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtEkTahakkukVergiKalemType BeyanTipiOku(Lib.CInterface.SbtEkTahakkukVergiKalemType pType)
        {
            Lib.CInterface.SbtEkTahakkukVergiKalemType xSonuc = new Lib.CInterface.SbtEkTahakkukVergiKalemType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.Liste = new CIslem.SbtEkTahakkukVergiKalemiCI().BeyanTipiOku(pType.BeyanTipi);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR EK TAHAKKUK VERGI KALEMI KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtEkTahakkukVergiKalemType Kayit(Lib.CInterface.SbtEkTahakkukVergiKalemType pType)
        {
            // The log number is written to pType before the check so that
            // SbtEkTahakkukVergiKalemiCI.Kayit receives it. Nothing from the save is copied into
            // the response.
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.LogIslemNo = xLogIslemNo;

            Lib.CInterface.SbtEkTahakkukVergiKalemType xSonuc = new Lib.CInterface.SbtEkTahakkukVergiKalemType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            new CIslem.SbtEkTahakkukVergiKalemiCI().Kayit(pType);
            return xSonuc;
        }
    }
}
