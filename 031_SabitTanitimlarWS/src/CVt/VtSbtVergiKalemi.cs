/*
 * Describes the SBTVERGIKALEMI table as a VtTable and returns it. Next to the KODU/ADI pair, it
 * holds four ID columns that point to other tables, then a long run of small numeric setting
 * columns. Columns that are used again later are kept in local variables. The unique index and the
 * foreign keys then refer to those same objects. The columns are added first, then the KODU index,
 * then six foreign keys numbered 1 to 6.
 */
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    public class VtSbtVergiKalemi : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {
            var vt = new BelmeRo.Lib.Vt.VtTable() { ObjeAd = "SBTVERGIKALEMI" };
            var kolKodu = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KODU", NotNull = true, Precision = 18, };
            vt.Kolonlar.Add(kolKodu);
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonVarChar2() { ColumnName = "ADI", Size = 200, });

            // The vergi grubu ID is required; foreign key 3 ties it to SBTVERGIGRUBU.ID.
            var kolSbtVergiGrubuId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTVERGIGRUBUID", NotNull = true, Precision = 18, };
            vt.Kolonlar.Add(kolSbtVergiGrubuId);

            // The bütçe kodu ID is required; foreign key 4 ties it to SBTBUTCEKODU.ID.
            var kolSbtButceKoduId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTBUTCEKODUID", NotNull = true, Precision = 18, };
            vt.Kolonlar.Add(kolSbtButceKoduId);

            // This column and the gecikme column below have no NotNull flag, so a row may leave
            // them empty. When they are filled, foreign keys 5 and 6 require them to match
            // SBTBUTCEKODU.ID.
            var kolSbtButceKdvKoduId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTBUTCEKDVKODUID", Precision = 18 };
            vt.Kolonlar.Add(kolSbtButceKdvKoduId);

            var kolSbtButceGecikmeKoduId = new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SBTBUTCEGECIKMEKODUID", Precision = 18 };
            vt.Kolonlar.Add(kolSbtButceGecikmeKoduId);

            // Precision 2 holds at most two digits, for example 12; Precision 1 columns such as
            // TAHAKKUKLUMU hold a single digit.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "VERGITURU", Precision = 2 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAHAKKUKLUMU", Precision = 1 });
            // Precision 10 with Scale 2 allows eight digits before the decimal point and two after
            // it, for example 12345678.90.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "CARPAN", Precision = 10, Scale = 2 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BOLEN", Precision = 10 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "GECIKMEALINIRMI", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "GECIKMETIPI", Precision = 2 });
            // Precision 18 with Scale 2 allows 16 digits before the decimal point and two after
            // it, the same shape as KDVORANI.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "AYLIKGECIKMEORANI", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "GECIKMEHESAPSEKLI", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KDVDURUMU", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "KDVORANI", Precision = 18, Scale = 2 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "YENIYILAARTISIYAPILIRMI", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "BEYANANAGELIRIMI", Precision = 1 });
            // Precision 4 allows at most four digits, so the largest value is 9999.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "TAKSITSAYISI", Precision = 4 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "THKTARIHINEGUNEKLE", Precision = 4 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "VADETARIHIAYINSONISGUNU", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "VADETARIHIAYINSONGUNU", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "PESINODEMEINDIRIMIUYGULANIR", Precision = 1 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "PESINODEMEINDIRIMIOPSIYONGUN", Precision = 2 });
            // Precision 3 with no Scale set holds up to three digits, for example 100.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "PESINODEMEINDIRIMORANI", Precision = 3 });
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "SGKGONDERILIR", Precision = 1 });

            // 2018-08-13 REKLAM MUAFİYET ALANI
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "REKLAMMUAFALANI", Precision = 10, Scale = 2 });
            // 2018-08-14 REKLAM YUVARLAMA ALANI
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "REKLAMYUVARLAMA", Precision = 10, Scale = 2 });
            // 2019-02-26 VERGİ PASİF (ARTIK BU VERGİ TÜRÜ KULLANILMAYACAK)
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "VERGIPASIF", Precision = 1 });
            // This single-digit column is added after VERGIPASIF and has no date comment of its
            // own.
            vt.Kolonlar.Add(new BelmeRo.Lib.Vt.VtKolonNumber() { ColumnName = "YAPILANDIRGIRMEZ", Precision = 1 });

            // Only KODU must be unique; the other columns, ADI included, may repeat between rows.
            vt.Indexler.Add(new BelmeRo.Lib.Vt.VtUIndex() { Sira = 1, Kolonlar = new List<BelmeRo.Lib.Vt.VtKolon>() { kolKodu } });
            // Constraint numbers 1 and 2 are used here in the same way as in the other table
            // descriptions. The constraints specific to this table continue from 3.
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Each of the four ID columns gets its own constraint, and the TabloKolon value is the
            // variable kept when that column was created.
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 3, TabloKolon = kolSbtVergiGrubuId, RefTablo = "SBTVERGIGRUBU", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 4, TabloKolon = kolSbtButceKoduId, RefTablo = "SBTBUTCEKODU", RefKolon = "ID" });
            // Three columns refer to SBTBUTCEKODU.ID, so a row can point to up to three different
            // bütçe kodu records.
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 5, TabloKolon = kolSbtButceKdvKoduId, RefTablo = "SBTBUTCEKODU", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new BelmeRo.Lib.Vt.VtKisitlamaForeignKey() { Sira = 6, TabloKolon = kolSbtButceGecikmeKoduId, RefTablo = "SBTBUTCEKODU", RefKolon = "ID" });

            return vt;
        }
    }
}
