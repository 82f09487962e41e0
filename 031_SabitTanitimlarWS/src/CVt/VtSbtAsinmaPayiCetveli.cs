/*
 * Builds the definition of the SBTASINMAPAYICETVELI table as a VtTable. The table has a required
 * KODU column, ten nullable numeric YAS columns and a unique index on KODU. It also has the same
 * two SERVISKULLANICI foreign keys as the other tables in this folder.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtAsinmaPayiCetveli : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            tbl.ObjeAd = "SBTASINMAPAYICETVELI";
            // KODU is the only column marked NotNull and the only one in the unique index, so each
            // row is identified by its code alone.
            var coKodu = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(coKodu);
            // The ten YAS columns all use Precision 18 with no Scale set, and none is required.
            // They are added in this order, so any code that depends on column order expects this
            // sequence.
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS0003", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS0405", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS0610", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS1115", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS1620", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS2130", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS3140", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS4150", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS5175", Precision = 18 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YAS76",   Precision = 18 });
            // Only one unique index is declared, so adding a second row with an existing KODU is
            // rejected.
            var iux = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { coKodu } }; tbl.Indexler.Add(iux);

            // These two keys link the creating user and the last-updating user columns that
            // VtTable provides to SERVISKULLANICI.ID.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return tbl;
        }
    }
}
