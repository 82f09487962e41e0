/*
 * Builds the schema of TOPLUHACIZBILDIRISIBASLIK, the table that
 * BVKTEBHACIZBILDIRISIBASLIK.TOPLUBILDIRIBASLIKID refers to. Each row carries a required BILDIRINO
 * plus KURUMTIPIID and KURUMID. DorlezaVtObje returns the table with one unique index and three
 * foreign keys.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
  public class VtTopluHacizBildirisiBaslik : IVtObje
  {

    #region BelsoftVtObje
    public VtObje DorlezaVtObje()
      {
        VtTable Me = new VtTable();
        Me.ObjeAd = "TOPLUHACIZBILDIRISIBASLIK";
        
            VtKolon oBILDIRINO = new VtKolonNumber { ColumnName = "BILDIRINO", Precision = 18 ,NotNull=true};
            Me.Kolonlar.Add(oBILDIRINO);
            VtKolon oBVKTEBHACIZKURUM=new VtKolonNumber{ColumnName="KURUMTIPIID", Precision=18,NotNull=true};

            Me.Kolonlar.Add(oBVKTEBHACIZKURUM);
            VtKolon oBVKTEBHACIZKURUM1=new VtKolonNumber{ColumnName="KURUMID", Precision=18,NotNull=true};
            Me.Kolonlar.Add(oBVKTEBHACIZKURUM1);
            Me.Kolonlar.Add(new VtKolonDate{ColumnName="ISLEMTARIHI"});

       // The unique index covers the pair, so BILDIRINO is unique only within one KURUMID. The
       // same number may appear under a different KURUMID, but a second row with both values equal
       // is rejected.
       Me.Indexler.Add(new VtUIndex { Sira = 1,Kolonlar=new List<VtKolon>{oBILDIRINO, oBVKTEBHACIZKURUM1}});  

       // As in the other tables here, Sira 1 and 2 tie the VtTable's own first and last user
       // columns to SERVISKULLANICI.ID, and KURUMTIPIID gets no foreign key.
       Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Me.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
       Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Me.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
       Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = oBVKTEBHACIZKURUM1, RefTablo = "BVKTEBHACIZKURUM", RefKolon = "ID" });   
            
            return Me;
        }
    }
#endregion

   
}
