/*
 * Defines the BVKTAHSILATIADEBASLIK table for the BelmeRo.Lib.Vt schema model. DorlezaVtObje fills
 * a new VtTable's Kolonlar, then adds indexes and foreign keys that point at those same column
 * objects, so each call returns a fresh definition.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;
namespace Tahsilat.WS.CVt;

public class VtBvkTahsilatIadeBaslik : IVtObje { public VtObje DorlezaVtObje()
    {
        var result = new VtTable { ObjeAd = "BVKTAHSILATIADEBASLIK" };

        // Columns named later by an index or foreign key are kept in locals, because those entries
        // take the VtKolon object itself rather than a column name.
        var yili = new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true };
        result.Kolonlar.Add(yili);
        var islemNo = new VtKolonNumber { ColumnName = "ISLEMNO", Precision = 18, NotNull = true };
        result.Kolonlar.Add(islemNo);
        var bvkTahsilatMakbuzBaslikId = new VtKolonNumber { ColumnName = "BVKTAHSILATMAKBUZBASLIKID", Precision = 18, NotNull = true };
        result.Kolonlar.Add(bvkTahsilatMakbuzBaslikId);
        result.Kolonlar.Add(new VtKolonDate { ColumnName = "IADETARIHI", NotNull = true });
        result.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IADEACIKLAMA", Size = 500 });
        result.Kolonlar.Add(new VtKolonDate { ColumnName = "DUZENLEMETARIHI", NotNull = true });
        var duzenleyenKullaniciId = new VtKolonNumber { ColumnName = "DUZENLEYENKULLANICIID", Precision = 18, NotNull = true };
        result.Kolonlar.Add(duzenleyenKullaniciId);
        result.Kolonlar.Add(new VtKolonDate { ColumnName = "DUZENLEMEVTTARIHI" });

        // The VtUIndex spans YILI and ISLEMNO together, while the VtIndex covers
        // BVKTAHSILATMAKBUZBASLIKID alone; Sira restarts at 1 for each index class.
        result.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { yili, islemNo } });
        result.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahsilatMakbuzBaslikId } });

        // The four Kisitlamalar are numbered 1 to 4. The first two use IlkKayitKullaniciId and
        // SonKayitKullaniciId, which come from VtTable and are not added to Kolonlar here.
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = result.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = result.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkTahsilatMakbuzBaslikId, RefTablo = "BVKTAHSILATMAKBUZBASLIK", RefKolon = "ID" });
        result.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = duzenleyenKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

        return result;
    }
}
