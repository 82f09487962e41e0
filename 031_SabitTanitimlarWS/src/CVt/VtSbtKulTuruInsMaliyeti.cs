/*
 * Describes table SBTKULTURUINSMALIYETI, which stores a minimum, maximum and average amount for
 * each year combined with a usage type, a construction type and a construction class. The three
 * type columns are kept in locals so the same column objects can be used in both the unique index
 * and the foreign keys. Those keys point the columns at SBTKULLANIMTURU, SBTINSAATTURU and
 * SBTINSAATSINIFI, and the two audit columns are linked to SERVISKULLANICI.
 */
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtKulTuruInsMaliyeti : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable
            {
                ObjeAd = "SBTKULTURUINSMALIYETI"
            };

            VtKolon tbKolon;

            // YILI is a required whole number of up to four digits, so years up to 9999 fit.
            tbKolon = new VtKolonNumber
            {
                ColumnName = "YILI",
                Precision = 4,
                NotNull = true
            };
            tb.Kolonlar.Add(tbKolon);

            VtKolon tbKolonKuKullanim;
            tbKolonKuKullanim = new VtKolonNumber
            {
                ColumnName = "SBTKULLANIMTURUID",
                Precision = 18,
                NotNull = true
            };
            tb.Kolonlar.Add(tbKolonKuKullanim);

            VtKolon tbKolonKuInsaatTur;
            tbKolonKuInsaatTur = new VtKolonNumber
            {
                ColumnName = "SBTINSAATTURUID",
                Precision = 18,
                NotNull = true
            };
            tb.Kolonlar.Add(tbKolonKuInsaatTur);

            VtKolon tbKolonKuInsaatSinifi;
            tbKolonKuInsaatSinifi = new VtKolonNumber
            {
                ColumnName = "SBTINSAATSINIFIID",
                Precision = 18,
                NotNull = true
            };
            tb.Kolonlar.Add(tbKolonKuInsaatSinifi);

            // Scale 2 keeps two decimals out of 18 digits, leaving 16 digits before the point.
            // AZAMIBEDELI and ORTALAMABEDELI are the same, and unlike the four key columns, none
            // of the three amounts is required.
            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "ASGARIBEDELI",
                Precision = 18,
                Scale = 2
            });

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "AZAMIBEDELI",
                Precision = 18,
                Scale = 2
            });

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "ORTALAMABEDELI",
                Precision = 18,
                Scale = 2
            });

            VtIndexObject ix;
            // The unique index spans all four required columns, so only one row can exist per
            // combination. For example, a second row with the same year, usage type, construction
            // type and class is rejected, while a row that differs in any one of the four is
            // accepted.
            ix = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>() { tbKolon, tbKolonKuKullanim, tbKolonKuInsaatTur, tbKolonKuInsaatSinifi }
            };
            tb.Indexler.Add(ix);

            VtKisitlama kstl;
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

            // Constraints 3 to 5 require each type ID to already exist as an ID in its lookup
            // table, so those lookup rows must be present before rows are inserted here.
            kstl = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = tbKolonKuKullanim,
                RefTablo = "SBTKULLANIMTURU",
                RefKolon = "ID"
            };
            tb.Kisitlamalar.Add(kstl);

            kstl = new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = tbKolonKuInsaatTur,
                RefTablo = "SBTINSAATTURU",
                RefKolon = "ID"
            };
            tb.Kisitlamalar.Add(kstl);

            kstl = new VtKisitlamaForeignKey
            {
                Sira = 5,
                TabloKolon = tbKolonKuInsaatSinifi,
                RefTablo = "SBTINSAATSINIFI",
                RefKolon = "ID"
            };
            tb.Kisitlamalar.Add(kstl);

            return tb;
        }
    }

}
