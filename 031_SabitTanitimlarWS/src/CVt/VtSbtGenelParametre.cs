/*
 * Describes table SBTGENELPARAMETRE as a VtTable with columns for a communication code, a map type
 * and map coordinates, and the institution's name, location codes, address, phone and fax numbers
 * and an emblem blob. It has no index, and its two foreign keys link the audit columns to
 * SERVISKULLANICI.
 */
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtGenelParametre : IVtObje
    {
        /// <summary>
        /// Builds a new description on each call without touching the database; VtOlustur passes
        /// the returned object to VtIslem.VtObjeOlustur.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            VtTable tb = new VtTable
            {
                ObjeAd = "SBTGENELPARAMETRE"
            };

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "HABERLESMEKODU",
                Size = 250
            });

            // Precision 4 with no scale holds whole numbers of up to four digits, so the largest
            // value is 9999.
            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "HARITATIP",
                Precision = 4
            });

            // Precision 10 with scale 6 leaves four digits before the decimal point and six after,
            // such as 12.345678. HARITABOYLAM below uses the same layout.
            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "HARITAENLEM",
                Precision = 10,
                Scale = 6
            });

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "HARITABOYLAM",
                Precision = 10,
                Scale = 6
            });

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "KURUMADI",
                Size = 50
            });

            // Precision 18 with no scale holds whole numbers of up to 18 digits; KURUMILCE,
            // KURUMBUCAK and KURUMKOY use the same width.
            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KURUMIL",
                Precision = 18
            });

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KURUMILCE",
                Precision = 18
            });

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KURUMBUCAK",
                Precision = 18
            });

            tb.Kolonlar.Add(new VtKolonNumber
            {
                ColumnName = "KURUMKOY",
                Precision = 18
            });

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "KURUMADRES",
                Size = 250
            });

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "KURUMTEL1",
                Size = 15
            });

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "KURUMTEL2",
                Size = 15
            });

            tb.Kolonlar.Add(new VtKolonVarChar2
            {
                ColumnName = "KURUMFAXS",
                Size = 15
            });

            tb.Kolonlar.Add(new VtKolonBlob
            {
                ColumnName = "KURUMAMBLEMI"
            });

            // Both foreign keys point the audit columns IlkKayitKullaniciId and
            // SonKayitKullaniciId, which come from the VtTable itself, at SERVISKULLANICI.ID. Sira
            // gives each constraint its own sequence number within the table.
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
