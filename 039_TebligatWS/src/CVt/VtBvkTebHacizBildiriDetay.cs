/*
 * Builds the schema of BVKTEBHACIZBILDIRISIDETAY, the child table of BVKTEBHACIZBILDIRISIBASLIK.
 * Each row links one header (BILDIRIBASLIKID) to one BVKTEBHACIZBASLIK row. A row also carries
 * service and cancellation dates, two one-digit status flags and a 250-character note. Both
 * referenced tables must exist before the Sira 3 and 4 foreign keys can be created.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebHacizBildiriDetay : IVtObje
    {

        #region BelsoftVtObje
        public VtObje DorlezaVtObje()
        {
            VtTable Me = new VtTable();
            Me.ObjeAd = "BVKTEBHACIZBILDIRISIDETAY";

            VtKolon oBVKTEBHACIZBILDIRISIBASLIK = new VtKolonNumber { ColumnName = "BILDIRIBASLIKID", Precision = 18,NotNull=true };
            Me.Kolonlar.Add(oBVKTEBHACIZBILDIRISIBASLIK);
            VtKolon oBVKTEBHACIZBASLIK = new VtKolonNumber { ColumnName = "HACIZBASLIKID", Precision = 18,NotNull=true };
            Me.Kolonlar.Add(oBVKTEBHACIZBASLIK);

            // DETAYSIRA is required but has no unique index here, so this schema does not stop two
            // rows in one header from sharing the same sequence value.
            VtKolon oBVKTEBHACIZBASLIKDETAYSIRA = new VtKolonNumber { ColumnName = "DETAYSIRA", Precision = 18, NotNull=true };
            Me.Kolonlar.Add(oBVKTEBHACIZBASLIKDETAYSIRA);
            Me.Kolonlar.Add(new VtKolonDate { ColumnName = "TEBLIGTARIHI" });
            // Precision 1 allows a single digit for each flag. The "0" default applies whenever an
            // insert leaves TEBLIGDURUMU or IPTALDURUMU out.
            Me.Kolonlar.Add(new VtKolonNumber  { ColumnName = "TEBLIGDURUMU", Precision = 1 ,Default="0"});
            Me.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDURUMU", Precision = 1,Default="0" });
            Me.Kolonlar.Add(new VtKolonDate { ColumnName = "IPTALTARIHI" });
            Me.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KURUMACIKLAMA",Size=250 });
            Me.Kolonlar.Add(new VtKolonDate { ColumnName = "KURUMCEVAPTARIH" });






            Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = Me.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = Me.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // BILDIRIBASLIKID and HACIZBASLIKID are both NotNull, so each detail row must point at
            // an existing row in both referenced tables.
            Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = oBVKTEBHACIZBILDIRISIBASLIK, RefTablo = "BVKTEBHACIZBILDIRISIBASLIK", RefKolon = "ID" });
            Me.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = oBVKTEBHACIZBASLIK, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });
            
            return Me;
        }
    }
    #endregion
}
