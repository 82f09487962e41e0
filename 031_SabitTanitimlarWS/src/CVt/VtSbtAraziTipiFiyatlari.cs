/*
 * Builds the definition of the SBTARAZITIPIFIYATLARI table as a VtTable and returns it. The table
 * has columns for year, SBTARAZITIPIID and FIYATI, a unique index on year plus ID, and foreign
 * keys to SERVISKULLANICI and SBTARAZITIPI.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtAraziTipiFiyatlari : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            tbl.ObjeAd = "SBTARAZITIPIFIYATLARI";
            // These column objects are kept in variables because the unique index and the foreign
            // key reuse the same instances. Renaming one here changes it everywhere.
            var coYil = new VtKolonNumber() { ColumnName = "YILI", Precision = 4, NotNull = true };
            var coSBTAraziTipiID = new VtKolonNumber() { ColumnName = "SBTARAZITIPIID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(coYil);
            tbl.Kolonlar.Add(coSBTAraziTipiID); tbl.Kolonlar.Add(new VtKolonNumber() { ColumnName = "FIYATI", Precision = 18, Scale = 5 });
            // The index allows only one row per year and ID pair. For example, (2020, 5) can
            // appear once, while (2021, 5) is a separate row.
            var iux = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { coYil, coSBTAraziTipiID } }; tbl.Indexler.Add(iux);

            // IlkKayitKullaniciId and SonKayitKullaniciId are read from tbl and are not added by
            // this method, so VtTable must already supply them.
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = coSBTAraziTipiID, RefTablo = "SBTARAZITIPI", RefKolon = "ID" });
            return tbl;
        }
    }
}
