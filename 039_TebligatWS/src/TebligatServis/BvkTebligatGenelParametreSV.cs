/*
 * Serves the general notification parameter record through one command entry point, after the
 * request check on the caller's ServisKontrol. "OKU" returns the stored record. "KAYIT" stamps and
 * saves the record, then stores its institution emblem image against the saved record's Id. Any
 * other command returns null.
 */
using System;
using System.ServiceModel;

namespace Tebligat.WS.TebligatServis
{
   /// <summary>
   /// BT TABLOSU TEBLIGAT GENEL PARAMETRESERVISI
   /// </summary>
   public class BvkTebligatGenelParametreSV : Tebligat.Lib.CInterface.IBvkTebligatGenelParametreSV
   {
      public Tebligat.Lib.CInterface.TebligatGenelParametreType Islem(
           string komut
           , Tebligat.Lib.CInterface.TebligatGenelParametreType pType
           )
      {
         Tebligat.Lib.CInterface.TebligatGenelParametreType prmData =
             new Tebligat.Lib.CInterface.TebligatGenelParametreType();

         //Serviste gerekli kontroller
         BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

         // Tick count of the current time, turned into text by KentString; only the KAYIT branch
         // uses it, as the change-log operation number.
         string IslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);

         if (komut == "OKU")
         {

            prmData.GenelParametre = new Tebligat.WS.CIslem.BvkTebligatGenelParametreCI().Oku();
            return prmData;
         }

         if (komut == "KAYIT")
         {
            // The assignment sets LogIslemNo, and its value, the same IslemNo, is what
            // SetDegisenler receives.
            pType.GenelParametre.SetDegisenler(pType.GenelParametre.LogIslemNo = IslemNo);

            prmData.GenelParametre = new Tebligat.WS.CIslem.BvkTebligatGenelParametreCI().Kayit
               (pType.GenelParametre, pType.ServisKontrol);

            //resim kayıt islemi
            pType.Icerik.Icerik = pType.GenelParametre.KurumAmblemi;
            pType.Icerik.TabloAdi = "BVKTEBGENELPARAMETRE";
            pType.Icerik.KolonAdi = "TEBLIGATKURUMAMBLEM";
            // Id comes from the saved result rather than the request, so the image save has to
            // follow Kayit.
            pType.Icerik.Id = prmData.GenelParametre.Id;
            prmData.Icerik = new BelmeRo.WS.CIslem.RaporFormatCI().SabitKayit(pType.Icerik);

            if (prmData.GenelParametre.SonucAciklama.Length > 0)
            {
               prmData.IslemSonuc = true;
               prmData.IslemSonucAciklama = prmData.GenelParametre.SonucAciklama;
            }
            return prmData;
         }

         return null;
      }
   }
}
