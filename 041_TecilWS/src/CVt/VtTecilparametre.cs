/*
 * Describes the parameter table TECILGENELPARAMETRE as a VtTable. It has DILEKCEBASLIK and
 * DILEKCENOT text columns for each suffix group, shared RAPORBASLIK columns, three numeric id
 * columns, a one-digit column and two foreign keys to SERVISKULLANICI. DorlezaVtObje builds the
 * description anew on each call, and VtOlustur places it first in its list. No index is declared
 * for this table.
 */
using BelmeRo.Lib.Vt;

namespace Tecil.WS.CVt
{
    public class VtTecilParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable TecilParametre = new VtTable
            {
                ObjeAd = "TECILGENELPARAMETRE"
            };

            // Columns follow one pattern, DILEKCEBASLIK1 to 4 for each of five suffixes (6183_48,
            // 6736_2, 6111, 6552, 7020), at 100 characters each, giving twenty columns. A new
            // suffix group needs four of these plus one DILEKCENOT column below.
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK1_6183_48", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK2_6183_48", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK3_6183_48", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK4_6183_48", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK1_6736_2", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK2_6736_2", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK3_6736_2", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK4_6736_2", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK1_6111", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK2_6111", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK3_6111", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK4_6111", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK1_6552", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK2_6552", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK3_6552", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK4_6552", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK1_7020", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK2_7020", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK3_7020", Size = 100 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCEBASLIK4_7020", Size = 100 });
            // There is one DILEKCENOT column per suffix, each 500 characters, five times the width
            // of a heading.
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCENOT_6183_48", Size = 500 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCENOT_6736_2", Size = 500 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCENOT_6111", Size = 500 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCENOT_6552", Size = 500 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DILEKCENOT_7020", Size = 500 });

            // Report headings are shorter, at 50 characters, and carry no suffix.
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK1", Size = 50 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK2", Size = 50 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK3", Size = 50 });
            TecilParametre.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK4", Size = 50 });

            // Precision 18 with no scale matches the BVKTAHAKKUKTECILBASLIKID column of the
            // teminat table, so these hold whole-number ids of up to 18 digits. Unlike that
            // column, they have no foreign key declared here.
            TecilParametre.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIIDTECIL", Precision = 18});
            TecilParametre.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIIDTECILFAIZI", Precision = 18 });
            TecilParametre.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIIDTECILTEFEUFE", Precision = 18 });
            // This is a single digit with no scale, and NotNull is not set, unlike the key columns
            // in the teminat table.
            TecilParametre.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MUCBIRSEBEPMI", Precision = 1 });

            VtKisitlama kok;
            // Both foreign keys point at SERVISKULLANICI.ID from IlkKayitKullaniciId and
            // SonKayitKullaniciId, columns that the VtTable object itself supplies. They use Sira
            // 1 and 2, the same pattern as the teminat table.
            TecilParametre.Kisitlamalar.Add
            (
             kok = new VtKisitlamaForeignKey
             {
                 Sira = 1,
                 TabloKolon = TecilParametre.IlkKayitKullaniciId,
                 RefTablo = "SERVISKULLANICI",
                 RefKolon = "ID"
             }
            );
            TecilParametre.Kisitlamalar.Add
            (
             kok = new VtKisitlamaForeignKey
             {
                 Sira = 2,
                 TabloKolon = TecilParametre.SonKayitKullaniciId,
                 RefTablo = "SERVISKULLANICI",
                 RefKolon = "ID"
             }
            );

            return TecilParametre;
        }
    }
}
