/*
 * Describes the SBTKULLANIMAMACI table. DorlezaVtObje adds a required numeric KODU with a unique
 * index, a name column and a one-digit HESAPYAPILACAKMI column. It then adds the two
 * SERVISKULLANICI foreign keys and returns the table.
 */
using System.Collections.Generic;
using System.Web;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.WS.CVt
{
    //oluşturur=>Mevcut değilse Ekle. Tabloya kolon eklemeyin. Yanlış anlaşmaya sebep olur. yeni bir fonksiyondunuz olustururnuz..
    public class VtSbtKullanimAmaci : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tbl = new VtTable{ObjeAd = "SBTKULLANIMAMACI"};
            var kolon01 = new VtKolonNumber{ColumnName = "KODU", Precision = 18, NotNull = true};
            tbl.Kolonlar.Add(kolon01);
            // ADI is limited to 50 characters here, while the other tables in this set allow 200.
            tbl.Kolonlar.Add(new VtKolonVarChar2 {ColumnName = "ADI",Size = 50});
            // HESAPYAPILACAKMI has precision 1, so it holds a single digit. It is not marked
            // NotNull.
            tbl.Kolonlar.Add(new VtKolonNumber {ColumnName = "HESAPYAPILACAKMI",Precision=1});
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
