/*
 * Describes the schema of a detail table for one BVKBEYAN row. The Id column is renamed BVKBEYANID
 * and is also made a foreign key to BVKBEYAN.ID, so each detail row is keyed by its parent
 * declaration. Three data columns and three numbered foreign keys are added, and the VtTable is
 * returned as the VtObje.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayYanginSigorta : IVtObje
    {
        
        /// <summary>DorlezaVtObje</summary>
        public VtObje DorlezaVtObje()
        {
            var zTablo = new VtTable { ObjeAd = "BVKBEYANDETAYYANGINSIGORTA" };
            zTablo.Id.ColumnName = "BVKBEYANID";
            zTablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DONEM", Size = 50 });
            // Precision 18 with Scale 2 leaves 16 integer digits and 2 decimals, so a value such
            // as 1234567.89 fits.
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            zTablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITSAYISI", Precision = 4 });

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
