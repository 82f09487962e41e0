/*
 * Describes the SBTBUTCEKODU table, which FN_BUTCEKODU reads to turn an ID into a code.
 * DorlezaVtObje adds the KODU, ADI and BUTCEADI text columns, a unique index on KODU and a plain
 * index on ADI, plus the SERVISKULLANICI foreign keys.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtSbtButceKodu : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable { ObjeAd = "SBTBUTCEKODU" };
            // KODU is text of up to 50 characters. It is required and kept distinct by the unique
            // index, and it is the value FN_BUTCEKODU returns.
            var kolon01 = new VtKolonVarChar2 { ColumnName = "KODU", Size = 50, NotNull = true };
            tbl.Kolonlar.Add(kolon01);
            var kolon02 = new VtKolonVarChar2 { ColumnName = "ADI", Size = 200 };
            tbl.Kolonlar.Add(kolon02);
            tbl.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BUTCEADI", Size = 200 });
            var idx01 = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon01 } };
            tbl.Indexler.Add(idx01);
            // ADI gets a non-unique VtIndex, so several rows may share the same name while lookups
            // by name still use an index.
            var idx02 = new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { kolon02 } };
            tbl.Indexler.Add(idx02);
            //IlkKayitKullaniciId, SonKayitKullaniciId
            var kst01 = new VtKisitlamaForeignKey { Sira = 1, TabloKolon = tbl.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst01);
            var kst02 = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = tbl.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            tbl.Kisitlamalar.Add(kst02);
            return tbl;
        }
    }
}
