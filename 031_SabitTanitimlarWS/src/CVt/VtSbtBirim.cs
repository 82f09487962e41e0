/*
 * Describes the SBTBIRIM table in the VtTable schema model. DorlezaVtObje adds four columns, a
 * unique index on KODU and two foreign keys to the table's collections, then returns the table.
 * Sira numbers the index and each constraint in the order they are added.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtSbtBirim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable{ ObjeAd = "SBTBIRIM" };
            // KODU is held in a variable so the unique index below can refer to this same column
            // object. NotNull together with the unique index means every row needs its own
            // distinct code.
            var kolon01 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon01);
            tbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            tbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "GRUBU", Precision = 2 });
            tbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HABERLESMENO", Size = 30 });
            var idx01 = new VtUIndex {Sira = 1, Kolonlar = new List<VtKolon>{kolon01}};
            tbl.Indexler.Add(idx01);
            //IlkKayitKullaniciId, SonKayitKullaniciId
            var kst01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst01);
            var kst02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst02);
            return tbl;
        }
    }
}
