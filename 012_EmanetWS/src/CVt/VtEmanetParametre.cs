/*
 * Describes the EMANETGENELPARAMETRE table, with two numeric columns and its foreign keys, and
 * returns it as a VtTable for VtOlustur to create.
 */
using BelmeRo.Lib.Vt;

namespace Emanet.WS.CVt
{
    public class VtEmanetParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vt = new VtTable
            {
                ObjeAd = "EMANETGENELPARAMETRE",
                Kolonlar = { 
                    new VtKolonNumber       { ColumnName = "TAHSVEZNEID", Precision = 18},
                    new VtKolonNumber       { ColumnName = "KALANKONTROL", Precision = 1}
                }
            };

            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            // Kolonlar[0] is TAHSVEZNEID only because of the initializer order above. Reordering
            // the columns would move this foreign key onto KALANKONTROL.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = vt.Kolonlar[0], RefTablo = "TAHSVEZNE", RefKolon = "ID" });

            return vt;
        }
    }
}
