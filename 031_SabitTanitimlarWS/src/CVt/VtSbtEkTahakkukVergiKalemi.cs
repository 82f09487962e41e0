/*
 * Describes the SBTEKTAKKUKVERGIKALEMI table, which pairs a declaration type with a tax item.
 * DorlezaVtObje adds both columns as required, makes the pair unique, and adds foreign keys for
 * the VtTable user columns and for the tax item. Unlike the other classes here, this class has no
 * public modifier.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    class VtSbtEkTahakkukVergiKalemi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable { ObjeAd = "SBTEKTAKKUKVERGIKALEMI" };
            // BEYANTIPI has precision 2, so it holds numbers of at most two digits.
            var kolon01 = new VtKolonNumber { ColumnName = "BEYANTIPI", Precision = 2, NotNull = true };
            tbl.Kolonlar.Add(kolon01);
            var kolon02 = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon02);
            // The unique pair means a tax item can be listed once per declaration type. For
            // example, item 12 can appear under type 1 and under type 2, but not twice under type
            // 1.
            var idx01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon01, kolon02  } };
            tbl.Indexler.Add(idx01);
            //IlkKayitKullaniciId, SonKayitKullaniciId
            var kst01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst01);
            var kst02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst02);
            // Only SBTVERGIKALEMIID gets a foreign key, to SBTVERGIKALEMI.ID. BEYANTIPI references
            // no table.
            var kst03 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolon02, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst03);
            return tbl;
        }
    }
}
