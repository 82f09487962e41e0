/*
 * Builds the schema definition of the BVKTEBHACIZDETAY table as a VtTable and returns it through
 * the IVtObje method DorlezaVtObje. The method first adds the columns, then the indexes, then the
 * foreign-key constraints. The three key columns are held in locals so that the later index and
 * constraint entries point at the same VtKolon objects already in Kolonlar.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebHacizDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable { ObjeAd = "BVKTEBHACIZDETAY" };

            // Kept in a local because this column object is reused in the unique index and in the
            // constraint to BVKTEBHACIZBASLIK.
            VtKolon kBvkTebHacizBaslikId = new VtKolonNumber
            {
                ColumnName = "BVKTEBHACIZBASLIKID",
                Precision = 18,
                NotNull = true
            };
            t.Kolonlar.Add(kBvkTebHacizBaslikId);

            // Precision 6 allows at most six digits, so DETAYSIRA can go up to 999999 within one
            // header.
            VtKolon kDetaySira = new VtKolonNumber
            {
                ColumnName = "DETAYSIRA",
                Precision = 6,
                NotNull = true
            };
            t.Kolonlar.Add(kDetaySira);

            VtKolon kBvkTahakkukId = new VtKolonNumber
            {
                ColumnName = "BVKTAHAKKUKDETAYID",
                Precision = 18,
                NotNull = true
            };
            t.Kolonlar.Add(kBvkTahakkukId);

            // Precision 18 with scale 2 gives two decimal places and up to 16 integer digits.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTUTAR", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCKDV", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTOPLAM", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCGECIKME", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YILTAKSIT", Size = 50 });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI" });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKKUKTARIHI" });
            // IPTALDURUMU is one digit, and its default is passed as the string "0".
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDURUMU", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "DOSYANO", Precision = 18 });

            // The unique pair means a DETAYSIRA value may appear only once per
            // BVKTEBHACIZBASLIKID, and a second row with the same pair is rejected.
            t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kBvkTebHacizBaslikId, kDetaySira } });
            // This index is non-unique, so several rows may share one BVKTAHAKKUKDETAYID.
            t.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { kBvkTahakkukId } });

            // The audit columns come from the VtTable itself and are not added above, and Sira
            // numbers the constraints from 1 to 4.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kBvkTebHacizBaslikId, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kBvkTahakkukId, RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });


            return t;
        }
    }
}
