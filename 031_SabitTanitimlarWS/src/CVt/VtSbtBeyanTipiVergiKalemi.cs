/*
 * Builds the SBTBEYANTIPIVERGIKALEMI table definition, which pairs a BEYANTIPI number with an
 * SBTVERGIKALEMIID. The pair is unique, and the ID is tied to SBTVERGIKALEMI by a foreign key.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtBeyanTipiVergiKalemi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            tbl.ObjeAd = "SBTBEYANTIPIVERGIKALEMI";
            // With Precision 2, BEYANTIPI holds at most two digits, assuming Precision has its
            // usual SQL meaning.
            var coBeyanTipi = new VtKolonNumber() { ColumnName = "BEYANTIPI", Precision = 2, NotNull = true };
            var coSbtVergiKalemiID = new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(coBeyanTipi);
            tbl.Kolonlar.Add(coSbtVergiKalemiID);
            // A BEYANTIPI value can appear with many SBTVERGIKALEMIID values, but each exact pair
            // is allowed only once.
            var iux = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { coBeyanTipi, coSbtVergiKalemiID } }; tbl.Indexler.Add(iux);

            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // The ID column that the unique index uses is also the foreign key column, so every ID
            // must exist in SBTVERGIKALEMI.ID.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = coSbtVergiKalemiID, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" });
            return tbl;
        }
    }
}
