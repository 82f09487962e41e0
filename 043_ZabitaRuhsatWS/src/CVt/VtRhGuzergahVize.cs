/*
 * Builds the schema of the RHGUZERGAHVIZE table as a VtObje: eight columns plus three foreign
 * keys, two linking the table's first- and last-record user id columns to SERVISKULLANICI.ID and
 * one linking RHGUZERGAHID to RHGUZERGAH.ID.
 */
using ZabitaRuhsat.WS;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.WS.CVt
{
    public class VtRhGuzergahVize : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable objVtTablo = new VtTable() { ObjeAd = "RHGUZERGAHVIZE" };

            // Kept in a local so that the same column instance can serve as the source column of
            // the third foreign key.
            VtKolonNumber objVtKolonNumber0 = new VtKolonNumber() { ColumnName = "RHGUZERGAHID", NotNull = true, Precision = 18 };
            objVtTablo.Kolonlar.Add(objVtKolonNumber0);
            objVtTablo.Kolonlar.Add(new VtKolonDate() { ColumnName = "ISLEMTARIHI" });
            objVtTablo.Kolonlar.Add(new VtKolonDate() { ColumnName = "VIZETARIHI" });
            objVtTablo.Kolonlar.Add(new VtKolonDate() { ColumnName = "MAKBUZTARIHI" });
            objVtTablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "MAKBUZNO", Size = 20 });
            // Precision 18 with scale 2 allows 16 integer digits and two decimals, for example
            // 1234.50.
            objVtTablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MAKBUZTUTARI", Scale = 2, Precision = 18 });
            objVtTablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKSICILIDDUZENLEYENMEMUR", Precision = 18 });
            objVtTablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKSICILIDONAYLAYANMEMUR", Precision = 18 });

            // The user id columns are properties of the table object itself, not entries added
            // above, and Sira numbers the constraints 1 to 3.
            objVtTablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = objVtTablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objVtTablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = objVtTablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objVtTablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = objVtKolonNumber0, RefTablo = "RHGUZERGAH", RefKolon = "ID" });
            return objVtTablo;
        }
    }
}
