/*
 * Builds a VtTable description of RHTUR with a required KODU made unique by its own index, a
 * required TUR of up to five digits, and three nullable columns. Its only foreign keys are the two
 * user-tracking ones. RHTURBELGE points at this table.
 */
using System.Collections.Generic;

namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhTur : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable table = new BelmeRo.Lib.Vt.VtTable { ObjeAd = "RHTUR" };

            BelmeRo.Lib.Vt.VtKolon kolonKodu = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kolonKodu);
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TUR", Precision = 5, NotNull = true });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "DETAYGOSTER", Precision = 1 });
            // DETAYGOSTER and this column both have precision 1, so each holds a single digit.
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "HER_YIL_ARTIS_YOK", Precision = 1 });

            // The unique index covers KODU alone, so unlike RHBASVURU, no two rows may share a
            // KODU whatever their TUR.
            table.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex { Sira = 1, Kolonlar = new System.Collections.Generic.List<BelmeRo.Lib.Vt.VtKolon>() { kolonKodu } });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            return table;
        }

    }
}
