/*
 * Builds a new VtTable description of the BVKBEYANDETAYOTOBUSBILET table on each call to
 * DorlezaVtObje and returns it as a VtObje. The table's Id column is renamed BVKBEYANID and is
 * also the foreign key to BVKBEYAN.ID, so each row is tied to a BVKBEYAN row through its own id.
 * Ten data columns and three foreign keys are added on top of the columns VtTable already
 * provides.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayOtobusBilet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable { ObjeAd = "BVKBEYANDETAYOTOBUSBILET" };
            t.Id.ColumnName = "BVKBEYANID";

            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BILETTURU", Precision = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "KOCANSAYISI", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "KOCANDAKIADET", Precision = 10 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SERI", Size = 50 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "CILT", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BSLBILETNO", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BTSBILETNO", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "ADET", Precision = 10 });
            // Precision 18 with Scale 2 leaves room for 16 digits before the decimal point and two
            // after.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 4 });
            // IlkKayitKullaniciId and SonKayitKullaniciId belong to VtTable itself and are not
            // added to Kolonlar here; both point at SERVISKULLANICI.ID.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = t.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            return t;
        }
    }
}
