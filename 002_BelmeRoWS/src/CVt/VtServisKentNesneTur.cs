/*
 * Builds a VtTable description of SERVISKENTNESNETUR with one required AD column of 50 characters.
 * Two foreign keys link IlkKayitKullaniciId and SonKayitKullaniciId to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace BelmeRo.WS.CVt
{
  public class VtServisKentNesneTur : IVtObje
  {
    public VtObje DorlezaVtObje()
    {
      VtTable vtTable = new VtTable()
      {
        ObjeAd = "SERVISKENTNESNETUR"
      };
      VtKolonVarChar2 columnAd = new VtKolonVarChar2()
      {
        ColumnName = "AD",
        Size = 50,
        NotNull = true
      };
      vtTable.Kolonlar.Add(columnAd);
      // Sira 1 and 2 give the two constraints distinct order values.
      vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
      {
        Sira = 1,
        TabloKolon = vtTable.IlkKayitKullaniciId,
        RefTablo = "SERVISKULLANICI",
        RefKolon = "ID"
      });
      vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
      {
        Sira = 2,
        TabloKolon = vtTable.SonKayitKullaniciId,
        RefTablo = "SERVISKULLANICI",
        RefKolon = "ID"
      });
      return vtTable;
    }
  }
}
