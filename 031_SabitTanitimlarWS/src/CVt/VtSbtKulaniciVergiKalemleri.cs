/*
 * Describes SBTKULANICIVERGIKALEMI, the table FN_SBTKULANICIVERGIKALEMI counts rows in. Each row
 * links a user to a tax item. DorlezaVtObje adds both columns as required, makes the pair unique,
 * and adds four foreign keys: two for the VtTable user columns and one for each link column.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtSbtKulaniciVergiKalemleri : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable { ObjeAd = "SBTKULANICIVERGIKALEMI" };
            var kolon01 = new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon01);
            var kolon02 = new VtKolonNumber { ColumnName = "SBTVERGIKALEMIID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon02);
            // Because each user and item pair is unique, the function's second COUNT for a given
            // user and item can only come out as 0 or 1.
            var idx01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon01, kolon02 } };
            tbl.Indexler.Add(idx01);
            //IlkKayitKullaniciId, SonKayitKullaniciId
            var kst01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst01);
            var kst02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst02);
            // KULLANICIID references SERVISKULLANICI.ID, the same table the user columns point to.
            // SBTVERGIKALEMIID references SBTVERGIKALEMI.ID.
            var kst03 = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = kolon01, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst03);
            var kst04 = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolon02, RefTablo = "SBTVERGIKALEMI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst04);
            return tbl;
        }
    }
}
