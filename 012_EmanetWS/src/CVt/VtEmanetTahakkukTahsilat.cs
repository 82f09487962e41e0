/*
 * Describes EMANETTAHAKKUKTAHSILAT, a link table that pairs a BVKTAHAKKUKDETAY row with a
 * BVKTAHSILATMAKBUZDETAY row. FN_EMANETTAHSILATTOPLAMI reads these pairs.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace Emanet.WS.CVt
{
    public class VtEmanetTahakkukTahsilat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vt = new VtTable
            {
                ObjeAd = "EMANETTAHAKKUKTAHSILAT",
                Kolonlar = { 
                    new VtKolonNumber     { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18, NotNull = true},
                    new VtKolonNumber     { ColumnName = "BVKTAHSILATMAKBUZDETAYID", Precision = 18, NotNull = true}
                }
            };

            // A single index spans both columns, with BVKTAHAKKUKDETAYID first, which matches the
            // function's lookup by that column.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon> { vt.Kolonlar[0], vt.Kolonlar[1] } });

            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Kolonlar[0] and Kolonlar[1] depend on the initializer order. Because both columns
            // are NotNull, every row must name existing rows in both referenced tables.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = vt.Kolonlar[0], RefTablo = "BVKTAHAKKUKDETAY", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 4, TabloKolon = vt.Kolonlar[1], RefTablo = "BVKTAHSILATMAKBUZDETAY", RefKolon = "ID" });

            return vt;
        }
    }
}
