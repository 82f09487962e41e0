/*
 * Describes the EBYSDOSYATASNIFPLAN table to the BelmeRo.Lib.Vt layer. DorlezaVtObje fills a
 * VtTable with its columns and two foreign-key constraints, then returns it as a VtObje. Nothing
 * is created or queried here, because the returned object is only a description handed to the
 * caller.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    public class VtEbysDosyaTasnifPlan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable t = new VtTable { ObjeAd = "EBYSDOSYATASNIFPLAN" };
            // PARENTID is NOT NULL, so every row must carry a parent value, top-level entries
            // included. Precision 16 allows up to 16 digits.
            VtKolon k1 = new VtKolonNumber { ColumnName = "PARENTID", Precision = 16, NotNull = true };
            t.Kolonlar.Add(k1);
            VtKolon k2 = new VtKolonVarChar2 { ColumnName = "KODU", Size = 100, NotNull = true };
            t.Kolonlar.Add(k2);
            VtKolon k3 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200, NotNull = true };
            t.Kolonlar.Add(k3);
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 500 });

            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "SEVIYE", Precision = 6 }); //ana(0), ana alt(1), alt(2) ve alt alt(3) şeklinde gidecek

            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TAMKOD", Size = 200 }); //tamkod 20.11. iş(05) belge(010)

            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TIP", Precision = 1 }); //mecburi(0) ve tavsiye(1)
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "GUVENLIKSEVIYESI", Precision = 1 });
           

            VtIndexObject key = new VtUIndex { Kolonlar = new List<VtKolon> { k1, k2 } };            


            // These two constraints point the table's IlkKayitKullaniciId and SonKayitKullaniciId
            // columns at SERVISKULLANICI.ID, with Sira 1 and 2 setting their order.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return t;
        }
    }
}
