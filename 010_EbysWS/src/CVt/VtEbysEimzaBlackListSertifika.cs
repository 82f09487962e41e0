/*
 * Describes the EBYSIMZABLACKLISTSERTIFIKA table: an ADI text column of size 1000 and a SERTIFIKA
 * blob column, plus the same pair of SERVISKULLANICI.ID foreign keys that the other e-signature
 * tables here add.
 */
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
   /// <summary>
   /// Ebys E-imza
   /// </summary>
   public class VtEbysEimzaBlackListSertifika : IVtObje
   {
      #region IVtObje Members

      /// <summary>
      /// Vt Objesi
      /// </summary>
      public VtObje DorlezaVtObje()
      {
         VtTable vtParameter = new VtTable
         {
            ObjeAd = "EBYSIMZABLACKLISTSERTIFIKA",
            Kolonlar =
            {
               new VtKolonVarChar2{ ColumnName="ADI",Size = 1000},
               new VtKolonBlob{ ColumnName="SERTIFIKA"}
            }
         };
         // Sira 1 and 2 number the two constraints, and both point at columns exposed by
         // vtParameter itself rather than at columns listed in Kolonlar, so ADI and SERTIFIKA are
         // the only columns declared here.
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=1, TabloKolon = vtParameter.IlkKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});
         vtParameter.Kisitlamalar.Add(new VtKisitlamaForeignKey{ Sira=2, TabloKolon = vtParameter.SonKayitKullaniciId, RefTablo="SERVISKULLANICI", RefKolon = "ID"});

         return vtParameter;
      }

      #endregion 
    }
}
