/*
 * Describes the SBTGOREVYERI table as a VtTable and returns it. The table has a required 18-digit
 * numeric KODU column with a unique index and an ADI text column of size 200. It also has two
 * foreign keys to SERVISKULLANICI.ID. Each call builds a new object.
 */
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtGorevYeri : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            var vt = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "SBTGOREVYERI" };
            // This column is kept in a variable so the unique index below refers to the same
            // object that was added to Kolonlar.
            var kolKodu = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KODU", NotNull = true, Precision = 18, };
            vt.Kolonlar.Add(kolKodu);
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADI", Size = 200, });
            // Sira numbers indexes and constraints separately, so each list starts again at 1.
            vt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { kolKodu } });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vt;
        }
    }
}
