/*
 * Describes the SBTKABAHATLERMADDESI table as a VtTable and returns it. Its columns are a required
 * KODU code, an ADI name of size 200 and a decimal MATRAH amount. A unique index on KODU and two
 * foreign keys to SERVISKULLANICI.ID complete the description.
 */
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtKabahatlerMaddesi : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            var vt = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "SBTKABAHATLERMADDESI" };
            var kolKodu = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KODU", NotNull = true, Precision = 18, };
            vt.Kolonlar.Add(kolKodu);
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADI", Size = 200, });
            // Precision 18 with Scale 2 allows up to 16 digits before the decimal point and two
            // after it, for example 1234.50.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "MATRAH", Precision = 18, Scale = 2 });
            // The index receives the same KODU object that is held in kolKodu, not a new column
            // with the same name.
            vt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { kolKodu } });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vt;
        }
    }
}
