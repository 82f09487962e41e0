/*
 * Builds the SBTINSAATTURU table definition. It has columns for KODU, ADI and ASINMAGRUPKODU, a
 * unique index on KODU and the two SERVISKULLANICI foreign keys.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtInsaatTuru : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            tbl.ObjeAd = "SBTINSAATTURU";
            var coKodu = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(coKodu);
            tbl.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 200 });
            // ASINMAGRUPKODU is nullable and has no foreign key declared here, so this definition
            // does not restrict its values.
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ASINMAGRUPKODU", Precision = 18 });
            // Uniqueness covers KODU alone, so two rows may share the same ASINMAGRUPKODU.
            var iux = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { coKodu } }; tbl.Indexler.Add(iux);

            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return tbl;
        }
    }
}
