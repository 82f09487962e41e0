/*
 * Returns a new VtTable description of BVKBEYANTIBBIATIK. It adds a separate BVKBEYANID column
 * instead of renaming Id, so one BVKBEYAN row can own many rows here, told apart by GUNSIRA.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayTibbiAtik : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable { ObjeAd = "BVKBEYANTIBBIATIK" };
            var beyanId = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18, NotNull = true };
            var gunSira = new VtKolonNumber { ColumnName = "GUNSIRA", Precision = 4, NotNull = true };
            var gunKg = new VtKolonNumber { ColumnName = "GUNKG", Precision = 18, Scale = 2 };
            t.Kolonlar.Add(beyanId);
            t.Kolonlar.Add(gunSira);
            t.Kolonlar.Add(gunKg);
            // This is a unique index on the pair (BVKBEYANID, GUNSIRA). Rows (7, 1) and (7, 2) can
            // exist together, but a second (7, 1) is rejected.
            t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<VtKolon> { beyanId, gunSira } });

            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = beyanId, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            return t;
        }
    }
}
