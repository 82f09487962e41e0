/*
 * Describes the BVKTEBODEMEYECAGRI table, which links a BVKTEBODEMEYECAGRIBASLIK row to a
 * BVKTEBIHBARNAMEBASLIK row through two NotNull id columns. Both columns are kept in variables so
 * that the same instances serve both the unique index and their foreign keys.
 */
using BelmeRo.Lib.Vt;
using Kent;
using System.Collections.Generic;


namespace Tebligat.WS.CVt
{
    public class VtBvkTebOdemeyeCagri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            

            VtTable objt = new VtTable();
            objt.ObjeAd = "BVKTEBODEMEYECAGRI";

            var KolonKisitlamaBvkTebodemeyecagribaslik = new VtKolonNumber() { ColumnName = "BVKTEBODEMEYECAGRIBASLIKID", Precision = 18 ,NotNull = true };
            objt.Kolonlar.Add(KolonKisitlamaBvkTebodemeyecagribaslik );

          
            var KolonKisitlamaBvktebihbarnamebaslik = new VtKolonNumber() { ColumnName = "BVKTEBIHBARNAMEBASLIKID", Precision = 18, NotNull = true};
            objt.Kolonlar.Add(KolonKisitlamaBvktebihbarnamebaslik);


            // The composite unique index lets one header id appear with many
            // BVKTEBIHBARNAMEBASLIKID values, but each pair only once. For example, (7, 3) and (7,
            // 4) coexist, while a second (7, 3) is rejected.
            objt.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { KolonKisitlamaBvkTebodemeyecagribaslik, KolonKisitlamaBvktebihbarnamebaslik } });

            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = objt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = objt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = KolonKisitlamaBvkTebodemeyecagribaslik, RefTablo = "BVKTEBODEMEYECAGRIBASLIK", RefKolon = "ID" });//nullable olsada geçerli
            objt.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = KolonKisitlamaBvktebihbarnamebaslik, RefTablo = "BVKTEBIHBARNAMEBASLIK", RefKolon = "ID" });//nullable olsada geçerli



            return objt;
        }
    }

}
