/*
 * Builds, in DorlezaVtObje, the VtTable definition for TAHSKASAVEZNEMAKBUZDETAY. Each row links a
 * TAHSKASAVEZNEMAKBUZBASLIK record to a BVKTAHSILATMAKBUZBASLIK header and one of its detail rows,
 * and carries receipt, sicil, tax item and amount fields. The columns that must be referenced
 * again are held in locals, and those same objects are passed to the indexes and foreign keys
 * further down.
 */
namespace Tahsilat.WS.CVt
{
    using System.Collections.Generic;
    using BelmeRo.Lib.Vt;
    public class VtTahsilatKasaVezneMakbuzDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable res = new VtTable() { ObjeAd = "TAHSKASAVEZNEMAKBUZDETAY" };

            // Although it is named pkc, this column gets only a non-unique index and the foreign
            // key to TAHSKASAVEZNEMAKBUZBASLIK.ID. It is not a primary or unique key.
            var pkc = new VtKolonNumber() { ColumnName = "TAHSKASAVEZNEMAKBUZBASLIKID", Precision = 18, NotNull = true };
            res.Kolonlar.Add(pkc);
            // mbc and pkk are each indexed, but neither has a foreign-key constraint in this
            // table, unlike the link to the kasa-vezne header.
            var mbc = new VtKolonNumber() { ColumnName = "BVKTAHSILATMAKBUZBASLIKID", Precision = 18, NotNull = true };
            res.Kolonlar.Add(mbc);
            var pkk = new VtKolonNumber() { ColumnName = "BVKTAHSILATMAKBUZDETAYID", Precision = 18, NotNull = true };
            res.Kolonlar.Add(pkk);
            // MAKBUZSERI, MAKBUZNO, MAKBUZTARIHI and ODEMESEKLI are required, while ODEMENO and
            // ODEMETARIHI may be left empty.
            res.Kolonlar.AddRange(new VtKolon[]
            {
                new VtKolonVarChar2() { ColumnName = "MAKBUZSERI", Size = 10, NotNull = true },
                new VtKolonNumber() { ColumnName = "MAKBUZNO", Precision = 18, NotNull = true },
                new VtKolonDate() { ColumnName = "MAKBUZTARIHI", NotNull = true },
                new VtKolonVarChar2() { ColumnName = "ODEMENO", Size = 20 },
                new VtKolonNumber() { ColumnName = "ODEMESEKLI", Precision = 2, NotNull = true },
                new VtKolonDate() { ColumnName = "ODEMETARIHI" },
            });

            // SBTBANKAID, EKSPRESVEZNEISLEMNO and SICILKODU are nullable and have no index or
            // constraint.
            res.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTBANKAID", Precision = 18 });
            // fkk is nullable, so a row may have no BVKSICIL link. SICILKODU, SICILADI and
            // SICILSOYADI sit beside it as plain columns.
            var fkk = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18 };
            res.Kolonlar.Add(fkk);
            res.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EKSPRESVEZNEISLEMNO", Precision = 18 });
            res.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SICILKODU", Precision = 18 });
            res.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SICILADI", Size = 150 });
            res.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SICILSOYADI", Size = 100 });
            // fkc gets a foreign key but no index, whereas fkc1 gets both: index Sira 4 and
            // constraint Sira 6.
            var fkc = new VtKolonNumber() { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18 };
            res.Kolonlar.Add(fkc);
            var fkc1 = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 };
            res.Kolonlar.Add(fkc1);
            res.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGIADI", Size = 100 });
            res.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            // The five amount columns use Precision 18 and Scale 2, the same as the NUMBER(18,2)
            // result of FN_TAHSMAKBUZTOPLAMI. They are nullable, and SQL SUM skips NULL values.
            res.Kolonlar.AddRange(new VtKolon[]
            {
                new VtKolonNumber() { ColumnName = "TUTAR", Precision = 18, Scale = 2 },
                new VtKolonNumber() { ColumnName = "KDV", Precision = 18, Scale = 2 },
                new VtKolonNumber() { ColumnName = "TOPLAM", Precision = 18, Scale = 2 },
                new VtKolonNumber() { ColumnName = "GECIKME", Precision = 18, Scale = 2 },
                new VtKolonNumber() { ColumnName = "SONUCTOPLAM", Precision = 18, Scale = 2 },
                new VtKolonDate() { ColumnName = "TAHAKKUKTARIHI", NotNull = true },
                new VtKolonDate() { ColumnName = "VADETARIHI", NotNull = true },
            });
            // Each of the four indexes is a non-unique VtIndex on a single column, numbered by
            // Sira from 1 to 4.
            res.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon> { pkc } });
            res.Indexler.Add(new VtIndex() { Sira = 2, Kolonlar = new List<VtKolon> { mbc } });
            res.Indexler.Add(new VtIndex() { Sira = 3, Kolonlar = new List<VtKolon> { pkk } });
            res.Indexler.Add(new VtIndex() { Sira = 4, Kolonlar = new List<VtKolon> { fkc1 } });
            // The Sira numbers 1 to 6 follow the list order. The first two constraints use the
            // user columns taken from res, and the rest reuse the local column objects.
            res.Kisitlamalar.AddRange(new VtKisitlama[]
            {
                new VtKisitlamaForeignKey { Sira = 1, TabloKolon = res.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 2, TabloKolon = res.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 3, TabloKolon = pkc, RefTablo = "TAHSKASAVEZNEMAKBUZBASLIK", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 4, TabloKolon = fkk, RefTablo = "BVKSICIL", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 5, TabloKolon = fkc, RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" },
                new VtKisitlamaForeignKey
                {
                    Sira = 6,
                    TabloKolon = fkc1,
                    RefTablo = "SBTVERGIKALEMI",
                    RefKolon = "ID"
                },
            });
            return res;
        }
    }
}
