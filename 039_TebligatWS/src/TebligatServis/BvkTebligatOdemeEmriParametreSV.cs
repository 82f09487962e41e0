/*
 * Serves the payment order parameter record and two lookups, and each call starts with the request
 * check on ServisKontrol. Islem reads on "OKU", saves on "KAYIT" and returns null for other
 * commands. VergiKalemiOkuKey loads one tax item by its Kodu. SabitYukleme returns the region list
 * as a table.
 */
using System;
using System.ServiceModel;

namespace Tebligat.WS.TebligatServis
{
   /// <summary>
   /// BT TABLOSU TEBLIGAT ODEME EMRI PARAMETRESERVISI
   /// </summary>
   public class BvkTebligatOdemeEmriParametreSV : Tebligat.Lib.CInterface.IBvkTebligatOdemeEmriParametreSV
   {
      public Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType Islem(
           string komut
           , Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType pType
           )
      {
         Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType prmData =
             new Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType();

         //Serviste gerekli kontroller
         BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

         string IslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
         // Unlike the general parameter service, stamping happens before the command is checked,
         // so it runs for OKU too and reads pType.OdemeEmriParametre on every call.
         pType.OdemeEmriParametre.SetDegisenler(pType.OdemeEmriParametre.LogIslemNo = IslemNo);

         if (komut == "OKU")
         {
            prmData.OdemeEmriParametre = new Tebligat.WS.CIslem.BvkTebligatOdemeEmriParametreCI().Oku();
            return prmData;
         }

         if (komut == "KAYIT")
         {
            prmData.OdemeEmriParametre = new Tebligat.WS.CIslem.BvkTebligatOdemeEmriParametreCI().Kayit
               (pType.OdemeEmriParametre, pType.ServisKontrol);

            // A non-empty SonucAciklama from the save sets IslemSonuc to true and is copied to
            // IslemSonucAciklama; otherwise the new response object's values stay.
            if (prmData.OdemeEmriParametre.SonucAciklama.Length > 0)
            {
               prmData.IslemSonuc = true;
               prmData.IslemSonucAciklama = prmData.OdemeEmriParametre.SonucAciklama;
            }
            return prmData;
         }

         return null;
      }

      public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType ParamType)
      {
         BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(ParamType.ServisKontrol);

         SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType prm = new SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType();
         // Only the Kodu of the incoming tax item serves as the lookup key; prm just holds the
         // result until it is returned.
         prm.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuKey(ParamType.VergiKalemi.Kodu);

         return prm.VergiKalemi;
      }


      public Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType SabitYukleme(Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType paramIslem)
      {
         Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType prmData =
             new Tebligat.Lib.CInterface.TebligatOdemeEmriParametreType();

         //Serviste gerekli kontroller
         BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

         // Region list fetched with the arguments zero, zero and an empty string, then added to
         // the response's Data tables under the name BOLGELER.
         System.Data.DataTable dtb = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(0,
            0,
            "");

         dtb.TableName = "BOLGELER";
         prmData.Data.Tables.Add(dtb);

         return prmData;
      }

   }
}
