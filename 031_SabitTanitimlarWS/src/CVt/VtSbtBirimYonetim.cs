/*
 * Describes SBTBIRIMYONETIM, which links rows of SBTBIRIMSEMA to rows of SBTBIRIM, with an
 * optional PARENTID. DorlezaVtObje adds the two required link columns and a unique index over the
 * pair. It then adds foreign keys for the user columns and for both links, and returns the table.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtSbtBirimYonetim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable { ObjeAd = "SBTBIRIMYONETIM" };
            var kolon01 = new VtKolonNumber { ColumnName = "SBTBIRIMSEMAID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon01);
            var kolon02 = new VtKolonNumber { ColumnName = "SBTBIRIMID", Precision = 18, NotNull = true };
            tbl.Kolonlar.Add(kolon02);
            // PARENTID is a plain number. No NotNull flag, index or constraint is defined for it
            // here.
            tbl.Kolonlar.Add(new VtKolonNumber { ColumnName = "PARENTID", Precision = 18 });
            // The unique index covers both columns, so a unit can appear under many schemes but
            // only once in each. For example, the pair (1, 7) can exist once, while (2, 7) is
            // still allowed.
            var idx01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon01, kolon02 } };
            tbl.Indexler.Add(idx01);
            //IlkKayitKullaniciId, SonKayitKullaniciId
            var kst01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst01);
            var kst02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst02);
            // The link columns reference SBTBIRIMSEMA.ID and SBTBIRIM.ID. Those tables must
            // already exist before these foreign keys can be created.
            var kst03 = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolon01, RefTablo = "SBTBIRIMSEMA", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst03);
            var kst04 = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = kolon02, RefTablo = "SBTBIRIM", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst04);
            return tbl;
        }
    }
}
