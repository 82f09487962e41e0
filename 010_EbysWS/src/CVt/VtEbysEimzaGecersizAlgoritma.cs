/*
 * Describes the EBYSIMZAGECERSIZALGORITMA table with the same shape as EBYSIMZABLACKLISTALGORITMA:
 * a single ADI text column of size 150 and two foreign keys from the table's user-id columns to
 * SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
   /// <summary>
   /// Ebys E-imza
   /// </summary>
   public class VtEbysEimzaGecersizAlgoritma : IVtObje
   {
      #region IVtObje Members

      /// <summary>
      /// Vt Objesi
      /// </summary>
      public VtObje DorlezaVtObje()
      {
         VtTable vtParameter = new VtTable
         {
            ObjeAd = "EBYSIMZAGECERSIZALGORITMA",
            Kolonlar = 
            { 
               new VtKolonVarChar2{ ColumnName="ADI", Size=150}
            }
         };
         // The constraints are added after the initializer because they read IlkKayitKullaniciId
         // and SonKayitKullaniciId from the finished vtParameter object.
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1, TabloKolon = vtParameter.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2, TabloKolon = vtParameter.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});

         return vtParameter;
      }

      #endregion 
    }
}
