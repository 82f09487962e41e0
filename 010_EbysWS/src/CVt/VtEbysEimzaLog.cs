/*
 * Describes the EBYSIMZALOG table, which holds a required EBYSEVRAKID number with a LOGTARIHI date
 * and a LOGACIKLAMA text of size 3000, indexes EBYSEVRAKID, and adds the two SERVISKULLANICI.ID
 * foreign keys shared with the other tables here.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
   /// <summary>
   /// E-Imza Log 
   /// </summary>
   public class VtEbysEimzaLog : IVtObje
   {
      #region IVtObje Members

      /// <summary>
      /// Vt Objesi
      /// </summary>
      public VtObje DorlezaVtObje()
      {
         // Kept in a variable so the very same column object is both listed in Kolonlar and passed
         // to the index below; NotNull with Precision 18 makes it a required number, unlike the
         // other two columns, which set no NotNull.
         var ebysEvrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
        var vtParameter = new VtTable
        {
            ObjeAd = "EBYSIMZALOG",
            Kolonlar =
            {
            ebysEvrakId,
            new VtKolonDate{ ColumnName = "LOGTARIHI" },
            new VtKolonVarChar2{ ColumnName = "LOGACIKLAMA", Size = 3000 }
            },
            Indexler =
            {
               new VtIndex(){ Sira=1, Kolonlar = new List<VtKolon>{ ebysEvrakId } }
            }
        };
        vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1, TabloKolon = vtParameter.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});
        vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2, TabloKolon = vtParameter.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});

         return vtParameter;
      }
      #endregion
    }
}
