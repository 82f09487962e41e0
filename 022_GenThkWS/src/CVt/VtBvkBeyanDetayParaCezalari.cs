/*
 * Describes one database table as a VtTable and returns it from a single method marked VtMetot(1).
 * The method names the table, adds its columns in order, then adds foreign keys to the
 * SERVISKULLANICI, BVKBEYAN and SBTCEZAMADDESI tables.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    /// <summary>
    /// BvkBeyanDetayParaCezalari
    /// </summary>
    [VtPackage]
    public class VtBvkBeyanDetayParaCezalari:IVtObje
    {
        [VtMetot(1)]
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "BVKBEYANDETAYPARACEZALARI" };

            // The table's built-in Id column is renamed instead of a new column being added.
            // Constraint 3 below points that same column at BVKBEYAN.ID, so each row is keyed by a
            // BVKBEYAN id.
            t.Id.ColumnName = "BVKBEYANID";
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TUTANAKNO", Size = 50 });
            // Held in a variable so constraint 4 can reference the same column object that goes
            // into Kolonlar.
            VtKolon k_Madde = new VtKolonNumber() { ColumnName = "SBTCEZAMADDESIID", Precision = 18 };
            t.Kolonlar.Add(k_Madde);
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "ENCUMENTARIHI" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ENCUMENNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOSYANO", Size = 20 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 4 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KESPARACEZALARIBEYANIMI", Precision = 1, Default = "0" });

            #region Kisitlamalar
            // Constraints 1 and 2 use the IlkKayitKullaniciId and SonKayitKullaniciId columns that
            // VtTable provides, not columns added above.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = t.Id, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = k_Madde, RefTablo = "SBTCEZAMADDESI", RefKolon = "ID" });
            #endregion
            return t;
        }
    }
}
