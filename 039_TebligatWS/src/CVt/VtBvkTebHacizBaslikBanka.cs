/*
 * Builds the VtTable definition for BVKTEBHACIZBANKA in the same shape as the ARAC table: a
 * not-null BVKTEBHACIZBASLIKID link, text and date columns, and the same three foreign keys. It
 * adds TUTAR, TALIMATTUTAR, TALIMATTARIH and TALIMATILGI. The object is returned for the caller to
 * use; no data is touched.
 */
using BelmeRo.Lib.Vt;

namespace Tebligat.WS.CVt
{
    public class VtBvkTebHacizBaslikBanka : BelmeRo.Lib.Vt.IVtObje
    {
        public BelmeRo.Lib.Vt.VtObje DorlezaVtObje()
        {

            // NotNull means every row must carry this id, and foreign key 3 requires it to exist
            // in BVKTEBHACIZBASLIK.ID.
            var baslikId = new VtKolonNumber() { ColumnName = "BVKTEBHACIZBASLIKID", Precision = 18, NotNull = true };

            // TUTAR and TALIMATTUTAR use Precision 18 with Scale 2: up to 16 digits before the
            // point and 2 after, so the largest value is 9999999999999999.99.
            var tanim = new VtTable
            {
                ObjeAd = "BVKTEBHACIZBANKA",
                Kolonlar =
                {
                    baslikId,
                    new VtKolonVarChar2(){ ColumnName = "BANKAADI", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "HESAPNO", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "IBANNO", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "SUBE", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "ACIKLAMA", Size = 100},
                    new VtKolonVarChar2(){ ColumnName = "HACIZNO", Size = 20},
                    new VtKolonDate(){ ColumnName = "HACIZVERILDIGITARIHI"},
                    new VtKolonDate(){ ColumnName = "HACIZKALDIRILDIGITARIHI"},
                    new VtKolonNumber(){ ColumnName = "TUTAR", Precision = 18, Scale = 2},
                    new VtKolonNumber(){ ColumnName = "TALIMATTUTAR", Precision = 18, Scale = 2},
                    new VtKolonDate(){ ColumnName = "TALIMATTARIH"},
                    new VtKolonVarChar2 (){ ColumnName = "TALIMATILGI", Size = 250}
                }
            };

            // Keys 1 and 2 point to SERVISKULLANICI.ID through columns the VtTable supplies. Key 3
            // reuses the baslikId instance from the list.
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tanim.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tanim.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tanim.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = baslikId, RefTablo = "BVKTEBHACIZBASLIK", RefKolon = "ID" });

            return tanim;

        }
    }
}
