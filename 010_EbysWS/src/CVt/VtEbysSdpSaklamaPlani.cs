/*
 * Describes the EBYSSDPSAKLAMAPLANI table: a required KODU, an ADI, two five-digit numbers, two
 * two-digit numbers and a 3500-character text column. KODU and ADI are each kept unique by their
 * own index, and two constraints tie the table's user columns to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysSdpSaklamaPlani : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable { ObjeAd = "EBYSSDPSAKLAMAPLANI" };
            VtKolon k1 = new VtKolonNumber { ColumnName = "KODU", Precision = 16, NotNull = true };
            t.Kolonlar.Add(k1);
            VtKolon k2 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 500 };
            t.Kolonlar.Add(k2);
            // Precision 5 lets BIRIMSURESI and KURUMSURESI hold values up to 99999, while the two
            // TASFIYE columns stop at 99.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BIRIMSURESI", Precision = 5 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "KURUMSURESI", Precision = 5 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TASFIYEISLEMKODU", Precision = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TASFIYEGEREKCE", Precision = 2 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YASALDAYANAK", Size = 3500 });
            t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { k1 } });
            // With a second, separate unique index on ADI, two plans may not share a name even
            // when their KODU values differ.
            t.Indexler.Add(new VtUIndex { Sira = 2, Kolonlar = new List<VtKolon> { k2 } });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return t;
        }
    }
}
