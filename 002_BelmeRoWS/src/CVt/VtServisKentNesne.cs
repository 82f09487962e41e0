/*
 * Builds a VtTable description of SERVISKENTNESNE. PARENTID (18 digits), TURID (3 digits), AD (50
 * characters) and ACIKLAMA (200 characters) are required, and TURDETAYKOD and SIRANO are optional
 * four-digit numbers. Two foreign keys link IlkKayitKullaniciId and SonKayitKullaniciId to
 * SERVISKULLANICI.ID. No index is declared, and PARENTID gets no foreign key.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace BelmeRo.WS.CVt
{
  public class VtServisKentNesne : IVtObje
  {
    public VtObje DorlezaVtObje()
    {
      VtTable vtTable = new VtTable()
      {
        ObjeAd = "SERVISKENTNESNE"
      };
      VtKolonNumber kolonParentId = new VtKolonNumber()
      {
        ColumnName = "PARENTID",
        Precision = 18,
        NotNull = true
      };
      vtTable.Kolonlar.Add(kolonParentId);
      VtKolonNumber kolonTurId = new VtKolonNumber()
      {
        ColumnName = "TURID",
        Precision = 3,
        NotNull = true
      };
      vtTable.Kolonlar.Add(kolonTurId);
      VtKolonVarChar2 kolonAd = new VtKolonVarChar2()
      {
        ColumnName = "AD",
        Size = 50,
        NotNull = true
      };
      vtTable.Kolonlar.Add(kolonAd);
      // Unlike in SERVISGRUPAD, ACIKLAMA is NotNull here and only 200 characters wide.
      VtKolonVarChar2 kolonAciklama = new VtKolonVarChar2()
      {
        ColumnName = "ACIKLAMA",
        Size = 200,
        NotNull = true
      };
      vtTable.Kolonlar.Add(kolonAciklama);
      // Precision 4 caps these columns at four digits, so values go up to 9999.
      VtKolonNumber kolonTurDetayKod = new VtKolonNumber()
      {
        ColumnName = "TURDETAYKOD",
        Precision = 4
      };
      vtTable.Kolonlar.Add(kolonTurDetayKod);
      VtKolonNumber kolonSiraNo = new VtKolonNumber()
      {
        ColumnName = "SIRANO",
        Precision = 4
      };
      vtTable.Kolonlar.Add(kolonSiraNo);
      // The constraints reference vtTable's own record-user columns and are numbered 1 and 2 by
      // Sira.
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
