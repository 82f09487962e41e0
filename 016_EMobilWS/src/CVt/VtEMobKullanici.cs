/*
 * Builds the schema description for the EMOBKULLANICI table as a VtTable: a list of typed columns,
 * one index over KODU, and four foreign keys. The method only assembles objects and runs nothing
 * against the database; VtOlustur collects the result with the other definitions and passes it to
 * VtIslem. Columns kept in locals are the ones reused later by the index or the constraints.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public class VtEMobKullanici :  IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable tb = new VtTable() { ObjeAd = "EMOBKULLANICI" };

            // KODU, BVKSICILID and BASVURUID are the only NotNull columns, so every other column
            // may stay empty. Precision 12 lets KODU hold up to twelve digits, e.g. 999999999999.
            var kodu = new VtKolonNumber() { ColumnName = "KODU", Precision = 12, NotNull = true };
            tb.Kolonlar.Add(kodu);

            var bvkSicilId = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true };
            tb.Kolonlar.Add(bvkSicilId);

            var basvuruId = new VtKolonNumber() { ColumnName = "BASVURUID", Precision = 18, NotNull = true };
            tb.Kolonlar.Add(basvuruId);

            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 100 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOYADI", Size = 100 });

            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BABAADI", Size = 30 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ANAADI", Size = 30 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "DOGUMYERI", Size = 30 });
            tb.Kolonlar.Add(new VtKolonDate() { ColumnName = "DOGUMTARIHI" });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGIDAIRESI", Size = 30 });

            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TELEFONU", Size = 50 });      
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EPOSTAADRESI", Size = 100 });
            tb.Kolonlar.Add(new VtKolonDate() { ColumnName = "BASVURUTARIHI" });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SIFRE", Size = 30 });
            tb.Kolonlar.Add(new VtKolonDate() { ColumnName = "ONAYTARIHI" });



            // This is a VtUIndex, a different type from the VtIndex used on EMOBSICILBORCSORGU,
            // and it covers KODU alone.
            tb.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { kodu }});






            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself rather than
            // from the columns added above. Both point at SERVISKULLANICI.ID, and Sira numbers the
            // four constraints 1 to 4.
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tb.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tb.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = bvkSicilId, RefTablo = "BVKSICIL", RefKolon = "ID" });
            tb.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = basvuruId, RefTablo = "EMOBBASVURU", RefKolon = "ID" });



            return tb;
        }
    }
}
