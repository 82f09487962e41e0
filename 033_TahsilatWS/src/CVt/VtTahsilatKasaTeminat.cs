/*
 * Describes the TAHSKASATEMINAT table as a VtTable, collecting its columns, indexes and foreign
 * keys on one object that DorlezaVtObje returns. The column objects k1, k3 and k4 are kept in
 * variables because the same instances are reused in the index lists and as foreign-key columns,
 * which ties each key to its column definition.
 */
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CVt
{
    public class VtTahsilatKasaTeminat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable()
            {
                ObjeAd = "TAHSKASATEMINAT"
            };

            // TAHSKASAID and ISLEMNO are required and together form the unique index below, so an
            // ISLEMNO value may repeat across kasas but not within one kasa.
            VtKolon k1 = new VtKolonNumber
            { ColumnName = "TAHSKASAID", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k1);

            VtKolon k2 = new VtKolonNumber
            { ColumnName = "ISLEMNO", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k2);

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "ISLEMTARIHI", NotNull = true });

            VtKolon k3 = new VtKolonNumber
            { ColumnName = "SBTBANKAID", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k3);

            // Columns without NotNull stay optional, so only TAHSKASAID, ISLEMNO, ISLEMTARIHI,
            // SBTBANKAID and TAHSKASATEMINATISTANITIMIID must be supplied.
            t.Kolonlar.Add(new VtKolonVarChar2
            { ColumnName = "TESLIMEDEN", Size = 100 });

            t.Kolonlar.Add(new VtKolonVarChar2
            { ColumnName = "HANGIISICINALINDIGI", Size = 200 });

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "ISINBSLTARIHI" });

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "ISINBTSTARIHI" });

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "TEMMEKBSLTARIHI" });

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "TEMMEKBTSTARIHI" });

            VtKolon k4 = new VtKolonNumber
            { ColumnName = "TAHSKASATEMINATISTANITIMIID", Precision = 18, NotNull = true };
            t.Kolonlar.Add(k4);

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "TEMINATMEKTARIHI" });

            t.Kolonlar.Add(new VtKolonVarChar2
            { ColumnName = "TEMINATMEKNOSU", Size = 30 });

            // Precision 18 with scale 2 holds up to 16 integer digits and two decimals, for
            // example 1234.56.
            t.Kolonlar.Add(new VtKolonNumber
            { ColumnName = "TEMMEKTUTAR", Precision = 18, Scale = 2 });

            t.Kolonlar.Add(new VtKolonVarChar2
            { ColumnName = "TEMINATMEKACIKLAMA", Size= 200 });

            // This column and the other Precision 2 columns allow at most two digits, so a value
            // such as 100 is rejected.
            t.Kolonlar.Add(new VtKolonNumber
            { ColumnName = "TEMMEKTURU", Precision = 2 });

            t.Kolonlar.Add(new VtKolonNumber
            { ColumnName = "TEMMEKCINSI", Precision = 2 });

            t.Kolonlar.Add(new VtKolonDate
            { ColumnName = "IADETARIHI" });

            t.Kolonlar.Add(new VtKolonVarChar2
            { ColumnName = "IADEACIKLAMA", Size = 200 });

            t.Kolonlar.Add(new VtKolonNumber
            { ColumnName = "IADESEKLI", Precision = 2 });

            // Indexler
            VtIndexObject i1 = new VtUIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon> { k1, k2 }
            };
            t.Indexler.Add(i1);

            VtIndexObject i2 = new VtIndex()
            {
                Sira = 1,
                Kolonlar = new System.Collections.Generic.List<VtKolon> { k3 }
            };
            // These are non-unique lookups on the bank column and, in i3, on
            // TAHSKASATEMINATISTANITIMIID, the same two columns used by foreign keys 4 and 5.
            t.Indexler.Add(i2);

            VtIndexObject i3 = new VtIndex()
            {
                Sira = 2,
                Kolonlar = new System.Collections.Generic.List<VtKolon> { k4 }
            };
            t.Indexler.Add(i3);

            // Kisitlamalar
            VtKisitlama kis1 = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            // The user id columns IlkKayitKullaniciId and SonKayitKullaniciId are taken from the
            // table object rather than added to Kolonlar here, and both must match
            // SERVISKULLANICI.ID.
            t.Kisitlamalar.Add(kis1);

            VtKisitlama kis2 = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(kis2);

            VtKisitlama kis3 = new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = k1,
                RefTablo = "TAHSKASATANITIMI",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(kis3);

            VtKisitlama kis4 = new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = k3,
                RefTablo = "SBTBANKA",
                RefKolon = "ID"
            };
            t.Kisitlamalar.Add(kis4);

            VtKisitlama kis5 = new VtKisitlamaForeignKey()
            {
                Sira = 5,
                TabloKolon = k4,
                RefTablo = "TAHSKASATEMINATISTANITIMI",
                RefKolon = "ID"
            };
            // This key refers to the table built by VtTahsilatKasaTeminatIsTanitimi, so each row
            // here needs an existing TAHSKASATEMINATISTANITIMI ID.
            t.Kisitlamalar.Add(kis5);

            return t;
        }
    }
}
