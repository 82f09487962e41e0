/*
 * Builds a VtTable description of RHBASVURUBELGE, whose required RHBASVURUID column is tied by
 * foreign key to RHBASVURU.ID; its other columns are nullable numbers, a date and text. A fresh
 * table is returned on each call. No unique index is declared, so nothing here stops two rows with
 * the same RHBASVURUID and SIRA.
 */
namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhBasvuruBelge : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            BelmeRo.Lib.Vt.VtTable table = new BelmeRo.Lib.Vt.VtTable { ObjeAd = "RHBASVURUBELGE" };

            BelmeRo.Lib.Vt.VtKolon kolonBasvuruId = new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "RHBASVURUID", Precision = 18, NotNull = true };
            table.Kolonlar.Add(kolonBasvuruId);

            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SIRA", Precision = 5 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SURE", Precision = 5 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonDate { ColumnName = "TESLIMTARIH" });
            // Precision 1 holds a single digit.
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber { ColumnName = "SONUC", Precision = 1 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "BIRIM", Size = 200 });
            table.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2 { ColumnName = "ACIKLAMA", Size = 200 });

            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 1, TabloKolon = table.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 2, TabloKolon = table.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // A database can only create this key after RHBASVURU, described by VtRhBasvuru,
            // exists.
            table.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolonBasvuruId, RefTablo = "RHBASVURU", RefKolon = "ID" });
            return table;
        }

    }
}
