/*
 * Describes the EBYSMESAJ table: the required GONDERENPERSONELID and EBYSPERSONELID numbers, two
 * date columns each paired with a size-10 text time column, a MESAJACIKLAMASI text of size 3000
 * and a Precision 2 GORULDU number, plus the two SERVISKULLANICI.ID foreign keys.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
   /// <summary>
   /// Ebys Mesaj
   /// </summary>
   public class VtEbysMesaj : IVtObje
   {
      #region IVtObje Members

      /// <summary>
      /// Vt Objesi
      /// </summary>
      public VtObje DorlezaVtObje()
      {
         // Both personnel id columns are NotNull with Precision 18, while every other column here
         // allows nulls; though built as variables, they are referenced only from Kolonlar, and
         // this table declares no index.
         var gonderenPersonelId = new VtKolonNumber { ColumnName = "GONDERENPERSONELID", Precision = 18, NotNull = true };
         var ebysPersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };

         var vtParameter = new VtTable
         {
            ObjeAd = "EBYSMESAJ",
            Kolonlar =
            {
               gonderenPersonelId,
               ebysPersonelId,
               new VtKolonDate{ ColumnName = "MESAJTARIHI" },
               new VtKolonVarChar2{ ColumnName = "MESAJSAATI", Size =10},
               new VtKolonDate{ ColumnName = "KABULTARIH" },
               new VtKolonVarChar2{ ColumnName = "KABULSAAT", Size =10},
               new VtKolonVarChar2{ ColumnName = "MESAJACIKLAMASI", Size=3000 },
               new VtKolonNumber{ ColumnName = "GORULDU",  Precision = 2 },
            }
         };
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1, TabloKolon = vtParameter.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2, TabloKolon = vtParameter.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});

         return vtParameter;
      }

      #endregion 
    }
}
