/*
 * Describes KIRAGENELPARAMETRE, a settings table of report headings, a stamp rate, titles and
 * names of the issuing and renting parties, and a municipal sicil id. No key or index is declared
 * here, only foreign keys.
 */
using BelmeRo.Lib.Vt;

namespace Kira.WS.CVt
{
    public class VtKiraParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable() { ObjeAd = "KIRAGENELPARAMETRE" };

            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK1", Size = 50 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK2", Size = 50 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK3", Size = 50 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "RAPORBASLIK4", Size = 50 });
            // Precision 8 with scale 5 leaves three digits before the point, so values go up to
            // 999.99999; a rate such as 0.00948 fits.
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DAMGAORANI", Precision = 8, Scale = 5 });

            // This column is kept in a variable because the third foreign key must reference this
            // same column object, which points at SBTVERGIKALEMI ID.
            VtKolon kreFaiz = new VtKolonNumber() { ColumnName = "DAMGAVERGIKALEMIID", Precision = 18 };

            tb.Kolonlar.Add(kreFaiz);

            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGEDENUNVAN", Size = 50 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEBLIGEDEN", Size = 50 });

            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KIRAYAVERENUNVAN", Size = 50 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "KIRAYAVEREN", Size = 50 });

            // Unlike DAMGAVERGIKALEMIID, this column gets no foreign key below, so its values are
            // not checked against another table.
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BELEDIYEBVKSICILID", Precision = 18 });

            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tb.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tb.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = kreFaiz, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });

            return tb;
        }
    }
}
