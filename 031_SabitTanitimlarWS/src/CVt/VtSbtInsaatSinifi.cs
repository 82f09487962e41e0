/*
 * Builds the SBTINSAATSINIFI table definition. It has a required numeric KODU, an optional ADI of
 * up to 200 characters, a unique index on KODU and foreign keys from the two user columns to
 * SERVISKULLANICI.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtInsaatSinifi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable();
            tbl.ObjeAd = "SBTINSAATSINIFI";
            var coKodu = new VtKolonNumber() { ColumnName = "KODU", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(coKodu);
            tbl.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 200 });
            // Only KODU is indexed and required, so two rows cannot share a code, but ADI can be
            // empty or repeated.
            var iux = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { coKodu } }; tbl.Indexler.Add(iux);

            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tbl.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return tbl;
        }
    }
}
