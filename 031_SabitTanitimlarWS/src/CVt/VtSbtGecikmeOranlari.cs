/*
 * Builds the SBTGECIKMEORANLARI table definition, which holds a rate per GECIKMETIPI and date.
 * Columns are GECIKMETIPI, TARIH, TARIHSONRAKI, ORAN and AYLIKGUNLUK. The table has a unique index
 * on type plus date and the two SERVISKULLANICI foreign keys.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtGecikmeOranlari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            tbl.ObjeAd = "SBTGECIKMEORANLARI";
            var coGecikmeTipi = new VtKolonNumber() { ColumnName = "GECIKMETIPI", Precision = 18, NotNull = true };
            // TARIH is required and is part of the unique index, so a type can have several rows
            // as long as each has a different TARIH.
            var coTarih = new VtKolonDate() { ColumnName = "TARIH", NotNull = true };
            tbl.Kolonlar.Add(coGecikmeTipi);
            tbl.Kolonlar.Add(coTarih);
            // TARIHSONRAKI is nullable and is not in the index, so nothing here forces it to
            // differ between rows.
            tbl.Kolonlar.Add(new VtKolonDate() { ColumnName = "TARIHSONRAKI" });
            // ORAN keeps six digits after the point, given Scale = 6.
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ORAN", Precision = 18, Scale = 6 });
            tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AYLIKGUNLUK", Precision = 1 });
            var iux = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { coGecikmeTipi, coTarih } }; tbl.Indexler.Add(iux);

            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return tbl;
        }
    }
}
