/*
 * Defines the BVKTAHSILATIADEDETAY table in the same way. DorlezaVtObje builds a fresh VtTable
 * whose rows link to BVKTAHSILATIADEBASLIK and BVKTAHSILATMAKBUZDETAY through foreign keys. Each
 * row holds five amount columns and a matching set prefixed IADE.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
namespace Tahsilat.WS.CVt;

public class VtBvkTahsilatIadeDetay : IVtObje { public VtObje DorlezaVtObje()
    {
        var result = new VtTable { ObjeAd = "BVKTAHSILATIADEDETAY" };

        var bvkTahsilatIadeBaslikId = new VtKolonNumber { ColumnName = "BVKTAHSILATIADEBASLIKID", Precision = 18, NotNull = true };
        result.Kolonlar.Add(bvkTahsilatIadeBaslikId);
        // MAKBUZSATIRNO and MAKBUZSATIRNOSAYAC are NotNull because, with the header id, they form
        // the VtUIndex below.
        var makbuzSatirNo = new VtKolonNumber { ColumnName = "MAKBUZSATIRNO", Precision = 5, NotNull = true };
        result.Kolonlar.Add(makbuzSatirNo);
        var makbuzSatirNoSayac = new VtKolonNumber { ColumnName = "MAKBUZSATIRNOSAYAC", Precision = 5, NotNull = true };
        result.Kolonlar.Add(makbuzSatirNoSayac);
        var bvkTahsilatMakbuzDetayId = new VtKolonNumber { ColumnName = "BVKTAHSILATMAKBUZDETAYID", Precision = 18, NotNull = true };
        result.Kolonlar.Add(bvkTahsilatMakbuzDetayId);
        result.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
        result.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI" });
        // All ten amount columns are nullable, and none is indexed. Precision 18 with Scale 2
        // leaves 16 digits before the point and 2 after.
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "KDV", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "GECIKME", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONUCTOPLAM", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADETUTAR", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADEKDV", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADETOPLAM", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADEGECIKME", Precision = 18, Scale = 2 });
        result.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADESONUCTOPLAM", Precision = 18, Scale = 2 });

        // The VtUIndex covers the header id, MAKBUZSATIRNO and MAKBUZSATIRNOSAYAC in that order. A
        // separate VtIndex on the header id alone is also added. The VtIndex entries count Sira 1
        // and 2, apart from the VtUIndex's own 1.
        result.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahsilatIadeBaslikId, makbuzSatirNo, makbuzSatirNoSayac } });
        result.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahsilatIadeBaslikId } });
        result.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { bvkTahsilatMakbuzDetayId } });

        // Foreign keys 3 and 4 link the two id columns to the ID of their tables. Keys 1 and 2 use
        // the user-id columns that VtTable provides.
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = result.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = result.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkTahsilatIadeBaslikId, RefTablo = "BVKTAHSILATIADEBASLIK", RefKolon = "ID" });
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = bvkTahsilatMakbuzDetayId, RefTablo = "BVKTAHSILATMAKBUZDETAY", RefKolon = "ID" });

        return result;
    }
}
