/*
 * Builds the schema of the BVKBEYANDETAYYATLIMANELK detail table, whose Id column is renamed
 * BVKBEYANID and is itself a foreign key to BVKBEYAN.ID. It adds two date columns, three
 * precision-18 columns with no Scale, two columns with two decimals and TAKSITSAYISI. It then adds
 * the same three numbered foreign keys as the other BVKBEYAN detail tables and returns the
 * VtTable.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayYatLimanElektrik : IVtObje
    {
        
        /// <summary>DorlezaVtObje</summary>
        public VtObje DorlezaVtObje()
        {
            var zTablo = new VtTable { ObjeAd = "BVKBEYANDETAYYATLIMANELK" };
            zTablo.Id.ColumnName = "BVKBEYANID";
            zTablo.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKKUKTARIHI" });
            zTablo.Kolonlar.Add(new VtKolonDate { ColumnName = "ASILEVRAKTARIHI" });
            // ILKENDEX, SONENDEX and SARFIYAT are given no Scale, unlike BIRIMUCRETI and TUTAR
            // below, which keep two decimals.
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "ILKENDEX", Precision = 18 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SONENDEX", Precision = 18 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "SARFIYAT", Precision = 18 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "BIRIMUCRETI", Precision = 18, Scale = 2 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 4 });

            // Sira numbers the constraints 1 to 3 within this table; the two user columns come
            // from the VtTable itself, not from Kolonlar.
            var zIlkKayitKullaniciFk = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = zTablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zIlkKayitKullaniciFk);

            var zSonKayitKullaniciFk = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = zTablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zSonKayitKullaniciFk);

            var zBvkBeyanFk = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = zTablo.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" };
            zTablo.Kisitlamalar.Add(zBvkBeyanFk);

            return zTablo;
        }

    }
}
