/*
 * Describes the BVKMOBILBEYAN table as a VtTable with six columns, one unique index and four
 * foreign keys, and returns it through DorlezaVtObje. The index and two of the foreign keys take
 * their columns from Kolonlar by position. The other two foreign keys use IlkKayitKullaniciId and
 * SonKayitKullaniciId, which the table object exposes itself.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

using Oracle.DataAccess.Client;






namespace BireyKurum.WS.CVt
{
    public class VtBvkMobilBeyan : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var bvkMobilBayan = new VtTable { ObjeAd = "BVKMOBILBEYAN" };
            // Inserting or reordering a column here shifts the positions that the index and
            // foreign keys below depend on.
            bvkMobilBayan.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKMOBILKULLANICIID", Precision = 18, NotNull = true, }); //0
            bvkMobilBayan.Kolonlar.Add(new VtKolonNumber { ColumnName = "VERGIGRUBU", NotNull = true, Precision = 18, });//1
            bvkMobilBayan.Kolonlar.Add(new VtKolonNumber { ColumnName = "ISLEMYILI", Precision = 4, NotNull = true, }); //2
            bvkMobilBayan.Kolonlar.Add(new VtKolonNumber { ColumnName = "ISLEMNO", Precision = 18, NotNull = true, }); //3
            // BVKBEYANID is the only column without NotNull, so a row can exist before it is tied
            // to a BVKBEYAN row. The Sira 3 foreign key checks it only when it holds a value.
            bvkMobilBayan.Kolonlar.Add(new VtKolonNumber { ColumnName = "BVKBEYANID", Precision = 18 }); //4
            bvkMobilBayan.Kolonlar.Add(new VtKolonDate { ColumnName = "ISLEMTARIHI", NotNull = true });//5

           
            //ilk index VERGIGRUBU , ISLEMYILI, ISLEMNO
            bvkMobilBayan.Indexler.Add(new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { bvkMobilBayan.Kolonlar[1], bvkMobilBayan.Kolonlar[2], bvkMobilBayan.Kolonlar[3] } });
            bvkMobilBayan.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = bvkMobilBayan.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            bvkMobilBayan.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = bvkMobilBayan.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            bvkMobilBayan.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = bvkMobilBayan.Kolonlar[4], RefTablo = "BVKBEYAN", RefKolon = "ID" });
            bvkMobilBayan.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = bvkMobilBayan.Kolonlar[0], RefTablo = "BVKMOBILKULLANICI", RefKolon = "ID" });
            return bvkMobilBayan;
        }


    }
}
