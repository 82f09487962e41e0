/*
 * Builds a VtTable description of RHTURBELGE, laid out like RHBASVURUBELGE but tied to RHTUR: the
 * required TNTRHTURID column references RHTUR.ID, and the remaining columns are nullable. It has
 * TARIH where RHBASVURUBELGE has TESLIMTARIH, and it has no SONUC column.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhTurBelge : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable table = new BelmeRo.Lib.Vt.VtTable { ObjeAd = "RHTURBELGE" };

            BelmeRo.Lib.Vt.VtKolon kolonTurId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "TNTRHTURID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kolonTurId);

            // SIRA and SURE each allow up to five digits, and no index here makes SIRA unique
            // within one TNTRHTURID.
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SIRA", Precision = 5 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SURE", Precision = 5 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "TARIH" });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "BIRIM", Size = 200 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 200 });

            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // A database can only create this key after RHTUR, described by VtRhTur, exists.
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonTurId, RefTablo = "RHTUR", RefKolon = "ID" });
            return table;
        }

    }
}
