/*
 * Builds and returns a new VtTable description of BVKBEYANDETAYSULAMA each time DorlezaVtObje is
 * called. The Id column, renamed BVKBEYANID, is the foreign key to BVKBEYAN.ID. Three required id
 * columns are created first as locals and added to Kolonlar. They are then reused as the source
 * columns of foreign keys 4 to 6, which point at SULAMAISTURU, SULAMAPERSONEL and SULAMAKANAL.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetaySulamaSuyu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var t = new VtTable { ObjeAd = "BVKBEYANDETAYSULAMA" };
            t.Id.ColumnName = "BVKBEYANID";

            // NotNull on these three columns means a row cannot be stored without all three
            // references. None of the later columns sets NotNull here.
            var sulamaId = new VtKolonNumber { ColumnName = "SULAMAISTURUID", Precision = 18, NotNull = true };
            var sulamaPersonelId = new VtKolonNumber { ColumnName = "SULAMAPERSONELID", Precision = 18, NotNull = true };
            var sulamaKanalId = new VtKolonNumber { ColumnName = "SULAMAKANALID", Precision = 18, NotNull = true };
            t.Kolonlar.Add(sulamaId);
            t.Kolonlar.Add(sulamaPersonelId);
            t.Kolonlar.Add(sulamaKanalId);

            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MEVKI", Size = 150 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "SAAT", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "DAKIKA", Precision = 10 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 4 });

            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = t.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            // Each of these keys reuses the local column object added above, so changing that
            // object's ColumnName changes the key's column too.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = sulamaId, RefTablo = "SULAMAISTURU", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = sulamaPersonelId, RefTablo = "SULAMAPERSONEL", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 6, TabloKolon = sulamaKanalId, RefTablo = "SULAMAKANAL", RefKolon = "ID" });
            return t;
        }
    }
}
