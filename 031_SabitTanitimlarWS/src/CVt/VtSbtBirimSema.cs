/*
 * Describes the SBTBIRIMSEMA table. DorlezaVtObje adds its code, name, date, flag and
 * council-decision columns, puts a unique index on KODU, and adds the two SERVISKULLANICI foreign
 * keys before returning the table. SBTBIRIMYONETIM refers to this table by its ID.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtSbtBirimSema : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable { ObjeAd = "SBTBIRIMSEMA" };
            // KODU is kept in a variable so the unique index can refer to this exact column
            // object. It is required and must be distinct in every row.
            var kolon01 = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon01);
            tbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 });
            // TARIHI and MECLISKARARTARIHI are dates, and AKTIF holds a single character. None of
            // these three carries a NotNull flag.
            tbl.Kolonlar.Add(new VtKolonDate  { ColumnName = "TARIHI" });
            tbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "AKTIF", Size = 1 });
            tbl.Kolonlar.Add(new VtKolonDate { ColumnName = "MECLISKARARTARIHI" });
            tbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "MECLISKARARNO", Size = 30 });
            var idx01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon01 } };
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
