/*
 * Describes the BVKTAHAKKUKBASLIK table as a VtTable through the IVtObje contract. DorlezaVtObje
 * builds a new description on every call, fills the column list, then the indexes, then the
 * foreign-key constraints, and returns it.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtBvkTahakkukBaslik : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {
                ObjeAd = "BVKTAHAKKUKBASLIK",
                SequenceVarMi = true,
            };
            // YILI is left nullable, and Precision 4 allows at most four digits, so 2024 fits but
            // 10000 does not.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "YILI",Precision=4});
            // Columns that indexes or constraints refer to are kept in locals, so those entries
            // point at the same VtKolon instances that were added to Kolonlar.
            VtKolon bvkTahakkukNoId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKNOID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(bvkTahakkukNoId);
            VtKolon bvkBeyanId = new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(bvkBeyanId);
            VtKolon tahakkukTarihi = new VtKolonDate { ColumnName = "TAHAKKUKTARIHI", NotNull = true };
            table.Kolonlar.Add(tahakkukTarihi);
            table.Kolonlar.Add(new VtKolonDate { ColumnName = "ISLEMTARIHI", NotNull = true });
            table.Kolonlar.Add(new VtKolonDate { ColumnName = "VTTARIHI" });
            // Precision 1 with Default "0" gives a one-digit column that holds 0 when an insert
            // leaves it out.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "YENIYILTAHAKKUK", NotNull = true, Default = "0", Precision = 1 });
            table.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahakkukNoId } });
            table.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { bvkBeyanId } });
            table.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { tahakkukTarihi } });
            // IlkKayitKullaniciId and SonKayitKullaniciId come from the VtTable object itself
            // rather than from Kolonlar above, and both must match SERVISKULLANICI.ID.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkTahakkukNoId, RefTablo="BVKTAHAKKUKNO", RefKolon="ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = bvkBeyanId, RefTablo = "BVKBEYAN", RefKolon = "ID" });
            return table;
        }
    }
}
