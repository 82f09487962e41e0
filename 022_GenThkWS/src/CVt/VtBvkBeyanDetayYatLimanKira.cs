/*
 * Defines the BVKBEYANDETAYYATLIMANKIRA detail table, keyed by BVKBEYANID, which is the table's Id
 * column pointing at BVKBEYAN.ID. Besides a date and TAKSITSAYISI, it holds TUTAR, CARPAN, BOLEN
 * and MATRAH. It then adds the same three foreign keys and returns the VtTable.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayYatLimanKira : IVtObje
    {
        
        /// <summary>DorlezaVtObje</summary>
        public VtObje DorlezaVtObje()
        {
            var zTablo = new VtTable { ObjeAd = "BVKBEYANDETAYYATLIMANKIRA" };
            zTablo.Id.ColumnName = "BVKBEYANID";
            zTablo.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKKUKTARIHI" });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "CARPAN", Precision = 10 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BOLEN", Precision = 10 });
            // MATRAH is narrower than TUTAR: Precision 10 with Scale 2 leaves 8 integer digits, so
            // the largest value is 99999999.99.
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MATRAH", Precision = 10, Scale = 2 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 4 });

            var zIlkKayitKullaniciFk = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = zTablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zIlkKayitKullaniciFk);

            var zSonKayitKullaniciFk = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = zTablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zSonKayitKullaniciFk);

            // Sira 3 places the parent link after the two user constraints.
            var zBvkBeyanFk = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = zTablo.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zBvkBeyanFk);

            return zTablo;
        }

    }
}
