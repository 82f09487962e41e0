/*
 * Web-service operations for usage-purpose records: reads by id or code, save, cancel, navigation
 * to the first, previous, next or last record, and a list table. Each method creates a new
 * response, runs IstekKontrol on the request's ServisKontrol, then calls a fresh
 * SbtKullanimAmaciCI. The result is stored either in KullanimAmaci or in the Data tables. Save and
 * cancel write a tick-based log number onto the incoming KullanimAmaci first, so the CIslem layer
 * receives it together with ServisKontrol.
 */
using System;
using Kent.Common;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class SbtKullanimAmaciSV : Lib.CInterface.ISbtKullanimAmaciSV
    {
        /// <summary>
        /// SABITTANITIMLAR KULLANIM AMACI OKU ID
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtKullanimAmaciType OkuId(Lib.CInterface.SbtKullanimAmaciType pType)
        {
            Lib.CInterface.SbtKullanimAmaciType xSonuc = new Lib.CInterface.SbtKullanimAmaciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The read uses KullanimAmaci.Id alone, so the request must carry a KullanimAmaci
            // object.
            xSonuc.KullanimAmaci = new CIslem.SbtKullanimAmaciCI().OkuId(pType.KullanimAmaci.Id);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR KULLANIM AMACI OKU KEY
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtKullanimAmaciType OkuKey(Lib.CInterface.SbtKullanimAmaciType pType)
        {
            Lib.CInterface.SbtKullanimAmaciType xSonuc = new Lib.CInterface.SbtKullanimAmaciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The read uses KullanimAmaci.Kodu, and the record found is returned in the response.
            xSonuc.KullanimAmaci = new CIslem.SbtKullanimAmaciCI().OkuKey(pType.KullanimAmaci.Kodu);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR KULLANIM AMACI KAYIT
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtKullanimAmaciType Kayit(Lib.CInterface.SbtKullanimAmaciType pType)
        {
            // The tick count converted with KentString becomes LogIslemNo. It is set on the
            // incoming object before Kayit so that the saved record carries it.
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KullanimAmaci.LogIslemNo = xLogIslemNo;

            Lib.CInterface.SbtKullanimAmaciType xSonuc = new Lib.CInterface.SbtKullanimAmaciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Kayit receives both the record and ServisKontrol, and the object it returns is sent
            // back to the caller.
            xSonuc.KullanimAmaci = new CIslem.SbtKullanimAmaciCI().Kayit(pType.KullanimAmaci, pType.ServisKontrol);
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR KULLANIM AMACI IPTAL
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtKullanimAmaciType Iptal(Lib.CInterface.SbtKullanimAmaciType pType)
        {
            // Cancel stamps the same kind of tick-based log number onto KullanimAmaci before Iptal
            // runs.
            string xLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.KullanimAmaci.LogIslemNo = xLogIslemNo;

            Lib.CInterface.SbtKullanimAmaciType xSonuc = new Lib.CInterface.SbtKullanimAmaciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            xSonuc.KullanimAmaci = new CIslem.SbtKullanimAmaciCI().Iptal(pType.KullanimAmaci, pType.ServisKontrol);
            // A non-empty SonucAciklama means Iptal returned a message, which is lifted into
            // IslemSonucAciklama with IslemSonuc set to true. An empty string leaves the response
            // flags untouched, while KullanimAmaci still holds the returned record.
            if (xSonuc.KullanimAmaci.SonucAciklama.Length > 0)
            {
                xSonuc.IslemSonuc = true;
                xSonuc.IslemSonucAciklama = xSonuc.KullanimAmaci.SonucAciklama;
            }
            return xSonuc;
        }

        /// <summary>
        /// SABITTANITIMLAR KULLANIM AMACI KAYIT KONUMLAN
        /// </summary>
        /// <param name="komut"></param>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtKullanimAmaciType Islem(string komut, Lib.CInterface.SbtKullanimAmaciType pType)
        {
            Lib.CInterface.SbtKullanimAmaciType xSonuc = new Lib.CInterface.SbtKullanimAmaciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Navigation is allowed only for KAYITILK, KAYITONCEKI, KAYITSONRAKI and KAYITSON,
            // starting from KullanimAmaci.Kodu. Any other command gets null back, so callers must
            // handle a null response.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                xSonuc.KullanimAmaci = new CIslem.SbtKullanimAmaciCI().KayitKonumlan(komut, pType.KullanimAmaci.Kodu);
                return xSonuc;
            }
            return null;
        }

        /// <summary>
        /// SABITTANITIMLAR KULLANIM AMACI LISTE TABLE
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public Lib.CInterface.SbtKullanimAmaciType ListeTable(Lib.CInterface.SbtKullanimAmaciType pType)
        {
            Lib.CInterface.SbtKullanimAmaciType xSonuc = new Lib.CInterface.SbtKullanimAmaciType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The filters come from the lower-case aramaTuru, aramaKodu and aramaAdi fields of
            // this type, and the resulting table is added to Data.
            System.Data.DataTable xDT = new CIslem.SbtKullanimAmaciCI().ListeTable(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            xSonuc.Data.Tables.Add(xDT);
            return xSonuc;
        }
    }
}
