/*
 * Describes the EBYSIMZABLACKLISTALGORITMA table through the IVtObje contract: one ADI text column
 * of size 150, plus two foreign keys tying the table's IlkKayitKullaniciId and SonKayitKullaniciId
 * columns to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
   /// <summary>
   /// Ebys E-imza
   /// </summary>
   public class VtEbysEimzaBlackListAlgoritma : IVtObje
   {
      #region IVtObje Members

      /// <summary>
      /// Vt Objesi
      /// </summary>
      public VtObje DorlezaVtObje()
      {
         VtTable vtParameter = new VtTable
         {
            ObjeAd = "EBYSIMZABLACKLISTALGORITMA",
            Kolonlar = { new VtKolonVarChar2 { ColumnName = "ADI", Size=150} }
         };
         // Both user-id columns are read from vtParameter rather than declared in Kolonlar, so
         // these constraints can only be added once the table object exists; Sira 1 and 2 set
         // their order.
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1, TabloKolon = vtParameter.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2, TabloKolon = vtParameter.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});

         return vtParameter;
      }

      #endregion 
    }
}
