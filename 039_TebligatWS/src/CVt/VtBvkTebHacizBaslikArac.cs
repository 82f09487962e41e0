/*
 * Describes one database table, BVKTEBHACIZARAC, as a VtTable object, adds three foreign keys and
 * returns it through the IVtObje method. The caller receives only a definition; nothing here reads
 * or writes rows.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebHacizBaslikArac : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            // Kept in a variable so that one instance is both placed in the column list and passed
            // to the third foreign key.
            var baslikId = new VtKolonNumber() { ColumnName = "BVKTEBHACIZBASLIKID", Precision = 18, NotNull = true };

            var tanim = new VtTable
            {
                ObjeAd = "BVKTEBHACIZARAC",
                Kolonlar =
                {
                    baslikId,
                    new VtKolonNumber(){ ColumnName = "PLAKA1", Precision = 3, NotNull = true},
                    new VtKolonVarChar2(){ ColumnName = "PLAKA2", Size = 5},
                    new VtKolonVarChar2(){ ColumnName = "PLAKA3", Size = 20},
                    new VtKolonVarChar2(){ ColumnName = "ACIKLAMA", Size = 250},
                    new VtKolonVarChar2(){ ColumnName = "HACIZNO", Size = 20},
                    new VtKolonDate(){ ColumnName = "HACIZVERILDIGITARIHI"},
                    new VtKolonDate(){ ColumnName = "HACIZKALDIRILDIGITARIHI"},
                }
            };

            // The two user-id columns come from the VtTable itself, not from the list above. Both
            // reference SERVISKULLANICI.ID, and Sira numbers the keys 1 to 3.
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tanim.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tanim.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = baslikId, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });

            return tanim;

        }
    }
}
