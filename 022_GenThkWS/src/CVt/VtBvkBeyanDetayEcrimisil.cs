/*
 * Builds a description of the BVKBEYANDETAYECRIMISIL table as a VtTable object, listing its
 * columns and three foreign keys, and returns it through the IVtObje method DorlezaVtObje. Nothing
 * here writes to a database: the caller receives the VtObje and decides what to do with it. Each
 * call builds a fresh object.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayEcrimisil : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "BVKBEYANDETAYECRIMISIL" };

            // The inherited Id column is renamed rather than a new column added, so this same
            // object later serves as the source of the foreign key to BVKBEYAN.ID.
            t.Id.ColumnName = "BVKBEYANID";
            // ENCUMENNO is the only column in this table declared NotNull.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ENCUMENNO", NotNull = true, Precision = 18 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "ENCUMENTARIH" });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DONEM", Size = 50 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 4 });
            // Precision 1 holds a single digit, and Default "0" fills it when no value is given.
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KESECRIMISILBEYANIMI", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "BSLTARIH" });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "BTSTARIH" });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TOPLAMSURE", Size = 500 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ECRIMISILTUTARI", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOSYANO", Size = 20 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TOPLAMALAN", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ISGALEDILENALAN", Precision = 18, Scale = 2 });

            VtKisitlamaForeignKey fk = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            fk = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            fk = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = t.Id,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(fk);

            return t;
        }
    }
}
