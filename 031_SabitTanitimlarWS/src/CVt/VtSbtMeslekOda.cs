/*
 * Describes the SBTMESLEKODA table as a VtTable and returns it. The table has a required KODU code
 * with a unique index, a full ADI name of size 200 and a short KISAADI name of size 20. It also
 * has foreign keys from the table's two user-id members to SERVISKULLANICI.ID.
 */
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtMeslekOda : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            var vt = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "SBTMESLEKODA" };
            var kolKodu = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KODU", NotNull = true, Precision = 18, };
            vt.Kolonlar.Add(kolKodu);
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADI", Size = 200, });
            // KISAADI has no NotNull flag, so a row can be saved without a short name.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "KISAADI", Size = 20 });
            vt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { kolKodu } });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return vt;
        }
    }
}
