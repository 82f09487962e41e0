/*
 * Describes lookup table SBTKULLANIMTURU with a required numeric KODU, a name of up to 200
 * characters and a numeric KULLANIMSEKLI, plus the two audit foreign keys to SERVISKULLANICI. Its
 * ID column is the target of the SBTKULLANIMTURUID key in SBTKULTURUINSMALIYETI.
 */
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtKullanimTuru : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable
            {
                ObjeAd = "SBTKULLANIMTURU"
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

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KULLANIMSEKLI",
                Precision = 18
            });

            VtIndexObject ix;
            // The unique index covers KODU alone, so two rows cannot share a code, and NotNull
            // means every row must have one.
            ix = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon>() { tbKolon }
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

            return tb;
        }
    }
}
