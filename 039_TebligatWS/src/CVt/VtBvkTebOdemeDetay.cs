/*
 * Builds the schema definition of the BVKTEBODEMEDETAY table as a VtTable through DorlezaVtObje.
 * Its column list matches BVKTEBHACIZDETAY, except that the header key is BVKTEBODEMEBASLIKID. The
 * method adds columns, then indexes, then foreign keys, and reuses the local key column objects in
 * the later entries.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebOdemeDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable t = new VtTable { ObjeAd = "BVKTEBODEMEDETAY" };

            // The same object is referenced again by the unique index and by the foreign key to
            // BVKTEBODEMEBASLIK, so it has to be the instance added to Kolonlar.
            VtKolon kBvkTebOdemeBaslikId = new VtKolonNumber
            {
                ColumnName = "BVKTEBODEMEBASLIKID",
                Precision = 18,
                NotNull = true
            };
            t.Kolonlar.Add(kBvkTebOdemeBaslikId);

            // DETAYSIRA may not be null and is limited to six digits.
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

            // Each amount column keeps two decimals, for example 1234.56, within 18 total digits.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTUTAR", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCKDV", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCTOPLAM", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "BORCGECIKME", Precision = 18, Scale = 2 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 250 });
            t.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YILTAKSIT", Size = 50 });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "VADETARIHI" });
            t.Kolonlar.Add(new VtKolonDate { ColumnName = "TAHAKKUKTARIHI" });
            // A row inserted without IPTALDURUMU gets 0.
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTALDURUMU", Precision = 1, Default = "0" });
            t.Kolonlar.Add(new VtKolonNumber { ColumnName = "DOSYANO", Precision = 18 });

            // Header id plus DETAYSIRA is unique, so the line numbers within one header cannot
            // repeat.
            t.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kBvkTebOdemeBaslikId, kDetaySira } });
            // This is a lookup index only, and duplicate BVKTAHAKKUKDETAYID values remain allowed.
            t.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { kBvkTahakkukId } });

            // The first two constraints point the table-supplied audit columns at
            // SERVISKULLANICI.ID.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = t.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = t.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kBvkTebOdemeBaslikId, RefTablo = "BVKTEBODEMEBASLIK", RefKolon = "ID" });
            // Every detail row must reference an existing BVKTAHAKKUKDETAY.ID, because this column
            // is also NotNull.
            t.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kBvkTahakkukId, RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });


            return t;
        }
    }
}
