/*
 * Describes lookup table SBTMESLEK with a required, unique numeric KODU and a name of up to 200
 * characters, and links its two audit columns to SERVISKULLANICI.
 */
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtMeslek : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable
            {
                ObjeAd = "SBTMESLEK"
            };

            VtKolon tbKolon;

            tbKolon = new VtKolonNumber
            {
                ColumnName = "KODU",
                Precision = 18,
                NotNull = true
            };
            tb.Kolonlar.Add(tbKolon);

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "ADI",
                Size = 200
            });

            VtIndexObject ix;
            // With the unique index on KODU, inserting a second row with an existing code fails.
            ix = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>() { tbKolon }
            };
            tb.Indexler.Add(ix);

            VtKisitlama kstl;
            // Sira 1 and 2 number the audit-column foreign keys, the same as in the other table
            // descriptions.
            kstl = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tb.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tb.Kisitlamalar.Add(kstl);

            kstl = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tb.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tb.Kisitlamalar.Add(kstl);

            return tb;
        }
    }
}
