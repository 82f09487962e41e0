/*
 * Builds, in DorlezaVtObje, the VtTable definition for TAHSKASAVEZNEMAKBUZBASLIK, with its
 * columns, one unique index and four foreign keys. The columns that are needed again are kept in
 * locals, so the same instances are named in both the index and the constraints.
 */
namespace Tahsilat.WS.CVt
{
    using System.Collections.Generic;
    using BelmeRo.Lib.Vt;
    public class VtTahsilatKasaVezneMakbuzBaslik : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable res = new VtTable() { ObjeAd = "TAHSKASAVEZNEMAKBUZBASLIK" };

            var pkc = new VtKolonNumber() { ColumnName = "TAHSKASAID", Precision = 18, NotNull = true };
            res.Kolonlar.Add(pkc);
            // YILI and ISLEMNO have Precision 4, so each holds at most four digits.
            var ykc = new VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            res.Kolonlar.Add(ykc);
            var pkk = new VtKolonNumber() { ColumnName = "ISLEMNO", Precision = 4, NotNull = true };
            res.Kolonlar.Add(pkk);
            res.Kolonlar.Add(new VtKolonDate() { ColumnName = "ISLEMTARIHI", NotNull = true });
            var fkv = new VtKolonNumber() { ColumnName = "TAHSVEZNEID", Precision = 18, NotNull = true };
            res.Kolonlar.Add(fkv);
            res.Kolonlar.AddRange(new VtKolon[]
            {
                new VtKolonDate() { ColumnName = "BSLMAKBUZTARIHI", NotNull = true },
                new VtKolonDate() { ColumnName = "BTSMAKBUZTARIHI", NotNull = true },
                new VtKolonNumber() { ColumnName = "BSLMAKBUZNO", Precision = 18 },
                new VtKolonNumber() { ColumnName = "BTSMAKBUZNO", Precision = 18 },
            });
            // Unique over TAHSKASAID, YILI and ISLEMNO together, so each ISLEMNO can appear only
            // once for a given TAHSKASAID in a given YILI.
            res.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon> { pkc, ykc, pkk } });
            // IlkKayitKullaniciId and SonKayitKullaniciId are read from res rather than built
            // here. Both point at SERVISKULLANICI.ID, while the kasa and vezne columns point at
            // TAHSKASATANITIMI and TAHSVEZNE.
            res.Kisitlamalar.AddRange(new VtKisitlama[]
            {
                new VtKisitlamaForeignKey { Sira = 1, TabloKolon = res.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 2, TabloKolon = res.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 3, TabloKolon = pkc, RefTablo = "TAHSKASATANITIMI", RefKolon = "ID" },
                new VtKisitlamaForeignKey { Sira = 4, TabloKolon = fkv, RefTablo = "TAHSVEZNE", RefKolon = "ID" },
            });
            return res;
        }
    }
}
