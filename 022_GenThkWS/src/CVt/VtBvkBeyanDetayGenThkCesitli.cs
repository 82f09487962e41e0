/*
 * Returns a VtTable description of BVKBEYANDETAYGENTHKCESITLI from DorlezaVtObje, with seven
 * columns after the key and the same three foreign keys as the other detail tables in this folder.
 * None of the added columns sets NotNull, unlike ENCUMENNO in the BVKBEYANDETAYECRIMISIL table.
 */
using BelmeRo.Lib.Vt;

namespace GenThk.WS.CVt
{
    public class VtBvkBeyanDetayGenThkCesitli : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable() { ObjeAd = "BVKBEYANDETAYGENTHKCESITLI" };

            // Renaming Id keeps a single column for both the table's Id and the link to
            // BVKBEYAN.ID set up with Sira 3.
            t.Id.ColumnName = "BVKBEYANID";
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ENCUMENNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonDate() { ColumnName = "ENCUMENTARIH" });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "CILTNO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SAHIFENO", Precision = 18 });
            t.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DONEM", Size = 50 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 4 });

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

            // TabloKolon takes the column object t.Id rather than its name, so a later change to
            // that column's name is also seen by this constraint.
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
