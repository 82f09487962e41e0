/*
 * Describes the BVKTAHAKKUKDETAY table as a VtTable for the IVtObje contract. DorlezaVtObje adds
 * key columns, then period and amount columns, then indexes and foreign keys, and returns the
 * table. Each row points to a row of BVKTAHAKKUKBASLIK, the table described in
 * VtBvkTahakkukBaslik, through BVKTAHAKKUKBASLIKID. Columns that indexes or constraints need are
 * held in locals, so Kolonlar, Indexler and Kisitlamalar share the same VtKolon objects.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtBvkTahakkukDetay : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable table = new VtTable
            {
                ObjeAd = "BVKTAHAKKUKDETAY",
                SequenceVarMi = true,
            };
            // Each of the five NotNull columns declared through BEYANALTSIRA is part of the unique
            // index added below.
            VtKolon bvkTahakkukBaslikId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKBASLIKID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(bvkTahakkukBaslikId);
            VtKolon sbtVergiKalemiId = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(sbtVergiKalemiId);
            VtKolon vadeTarihi = new VtKolonDate { ColumnName = "VADETARIHI", NotNull = true };
            table.Kolonlar.Add(vadeTarihi);
            VtKolon tahakkukSira = new VtKolonNumber { ColumnName = "TAHAKKUKSIRA", Precision = 4, NotNull = true };
            table.Kolonlar.Add(tahakkukSira);
            // BEYANALTSIRA allows five digits, up to 99999, while TAHAKKUKSIRA allows four, up to
            // 9999.
            VtKolon beyanAltSira = new VtKolonNumber { ColumnName = "BEYANALTSIRA", Precision = 5, NotNull = true };
            table.Kolonlar.Add(beyanAltSira);
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "YILI", Precision = 4, NotNull = true });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "DONEM", Precision = 4 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "DONEMSIRA", Precision = 4 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAKSITNO", Precision = 10 });
            // CARPAN and BOLEN use Precision 10 with Scale 2, which leaves eight digits before the
            // decimal point and two after, so 12345678.99 fits.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "CARPAN", Precision = 10, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "BOLEN", Precision = 10, Scale = 2 });
            // Amount columns use Precision 18 with Scale 2, leaving 16 integer digits. MATRAH
            // through TOPLAM are neither NotNull nor given a Default, so an insert that omits them
            // leaves them empty.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "MUAFIYET", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "NETMATRAH", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "VERGI", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "KDV", Precision = 18, Scale = 2 });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });
            // Each amount column from IPTAL to BAKIYE has Default "0", so a new row starts at zero
            // in these columns unless the insert sets them.
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "IPTAL", Precision = 18, Scale = 2, Default = "0" });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "INDIRIM", Precision = 18, Scale = 2, Default = "0" });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "TAHSILAT", Precision = 18, Scale = 2, Default = "0" });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "REDIADE", Precision = 18, Scale = 2, Default = "0" });
            table.Kolonlar.Add(new VtKolonNumber { ColumnName = "BAKIYE", Precision = 18, Scale = 2, Default = "0" });
            // The two BVKTAHAKKUKTECILBASLIK columns and SUENDEXID are nullable, so a detail row
            // can exist without links to those tables.
            VtKolon bvkTahakkukTecilBaslikId = new VtKolonNumber { ColumnName = "BVKTAHAKKUKTECILBASLIKID", Precision = 18 };
            table.Kolonlar.Add(bvkTahakkukTecilBaslikId);
            VtKolon bvkTahakkukTecilBaslikIdIpTGel = new VtKolonNumber { ColumnName = "BVKTAHAKKUKTECILBASLIKIDIPTGEL", Precision = 18 };
            table.Kolonlar.Add(bvkTahakkukTecilBaslikIdIpTGel);
            VtKolon suEndexId = new VtKolonNumber { ColumnName = "SUENDEXID", Precision = 18 };
            table.Kolonlar.Add(suEndexId);
            // VtUIndex spans all five NotNull key columns. No two rows may share the same
            // BVKTAHAKKUKBASLIKID, SBTVERGIKALEMIID, VADETARIHI, TAHAKKUKSIRA and BEYANALTSIRA
            // together.
            table.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahakkukBaslikId, sbtVergiKalemiId, vadeTarihi, tahakkukSira, beyanAltSira } });
            // Single-column VtIndex entries follow for the header link, SBTVERGIKALEMIID,
            // VADETARIHI, one of the BVKTAHAKKUKTECILBASLIK columns, SUENDEXID and TAHAKKUKSIRA.
            table.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkTahakkukBaslikId } });
            table.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon> { sbtVergiKalemiId } });
            table.Indexler.Add(new VtIndex { Sira = 3, Kolonlar = new List<VtKolon> { vadeTarihi } });
            table.Indexler.Add(new VtIndex { Sira = 4, Kolonlar = new List<VtKolon> { bvkTahakkukTecilBaslikId } });
            table.Indexler.Add(new VtIndex { Sira = 5, Kolonlar = new List<VtKolon> { suEndexId } });
            table.Indexler.Add(new VtIndex { Sira = 6, Kolonlar = new List<VtKolon> { tahakkukSira } });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // This constraint ties each detail row to an existing BVKTAHAKKUKBASLIK.ID.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkTahakkukBaslikId, RefTablo = "BVKTAHAKKUKBASLIK", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = sbtVergiKalemiId, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            // Constraints 5 and 6 point two separate columns at the same
            // BVKTAHAKKUKTECILBASLIK.ID.
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 5, TabloKolon = bvkTahakkukTecilBaslikId, RefTablo = "BVKTAHAKKUKTECILBASLIK", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 6, TabloKolon = bvkTahakkukTecilBaslikIdIpTGel, RefTablo = "BVKTAHAKKUKTECILBASLIK", RefKolon = "ID" });
            table.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 7, TabloKolon = suEndexId, RefTablo = "SUENDEX", RefKolon = "ID" });
            return table;
        }
    }
}
