/*
 * Returns a freshly built VtTable description of BVKBEYANDETAYOTOPARK from DorlezaVtObje. As in
 * the other detail tables, the Id column is renamed BVKBEYANID and made a foreign key to
 * BVKBEYAN.ID, which gives one row per BVKBEYAN id. The data columns are added in the order
 * written, then four foreign keys, the last of which points NUMBINAID at NUMBINA.ID.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayOtoparkHarci : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable { ObjeAd = "BVKBEYANDETAYOTOPARK" };
            t.Id.ColumnName = "BVKBEYANID";
            // This column is kept in a local so that the very same column object can be handed to
            // foreign key 4 below.
            var numBinaId = new VtKolonNumber { ColumnName = "NUMBINAID", Precision = 18 };
            t.Kolonlar.Add(numBinaId);
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "HESAPYILI", Precision = 4 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "MAHALLEFIYATI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "ARACISGALALANI", Precision = 18, Scale = 2 });
            // Scale 0 keeps this column to whole numbers, unlike the amount columns around it,
            // which carry two decimals.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "ARACSAYISI", Precision = 18, Scale = 0 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "PESINMI", Precision = 1 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAMTUTAR", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "PESINTUTAR", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "ODENECEKTUTAR", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKUKTARIHI" });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "ILKVADETARIHI" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = t.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = numBinaId, RefTablo = "NUMBINA", RefKolon = "ID" });
            return t;
        }
    }
}
