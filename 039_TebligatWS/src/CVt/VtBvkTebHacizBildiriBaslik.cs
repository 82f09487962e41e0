/*
 * Builds the schema description of table BVKTEBHACIZBILDIRISIBASLIK as a VtTable and returns it
 * from DorlezaVtObje. The table declares four columns and four foreign keys. The detail table
 * built in VtBvkTebHacizBildiriDetay refers back to this table's ID.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
  public class VtBvkTebHacizBildiriBaslik : IVtObje
  {

    #region BelsoftVtObje
    public VtObje DorlezaVtObje()
    {
        VtTable Me = new VtTable();
        Me.ObjeAd = "BVKTEBHACIZBILDIRISIBASLIK";
        
        // KURUMTIPIID is required but gets no foreign key; only KURUMID is checked against
        // BVKTEBHACIZKURUM.
        VtKolon oBVKTEBHACIZKURUM=new VtKolonNumber{ColumnName="KURUMTIPIID", Precision=18,NotNull=true};
        Me.Kolonlar.Add(oBVKTEBHACIZKURUM);
        VtKolon oBVKTEBHACIZKURUM1=new VtKolonNumber{ColumnName="KURUMID", Precision=18,NotNull=true};
        Me.Kolonlar.Add(oBVKTEBHACIZKURUM1);
       // TOPLUBILDIRIBASLIKID is nullable, so a header can exist outside any
       // TOPLUHACIZBILDIRISIBASLIK row. The Sira 4 foreign key only checks non-null values.
       VtKolon oBVKTOPLUBILDIRIBASLIK=new VtKolonNumber{ColumnName="TOPLUBILDIRIBASLIKID", Precision=18};
        Me.Kolonlar.Add(oBVKTOPLUBILDIRIBASLIK);
        Me.Kolonlar.Add(new VtKolonDate{ColumnName="ISLEMTARIHI"});

        // IlkKayitKullaniciId and SonKayitKullaniciId are columns taken from the VtTable instance
        // rather than declared above, and Sira numbers the constraints 1 to 4.
        Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Me.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
        Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Me.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
        Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = oBVKTEBHACIZKURUM1, RefTablo = "BVKTEBHACIZKURUM", RefKolon = "ID" });
        Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = oBVKTOPLUBILDIRIBASLIK, RefTablo = "TOPLUHACIZBILDIRISIBASLIK", RefKolon = "ID" });        
   return Me;
    }
  }
#endregion
}
