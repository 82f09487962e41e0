using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// EbysEncumenMeclisKatilimSablon tablosu için veri tabanı metadatalarını barındıran sınıftır.
    /// </summary>
    public class VtEbysEncumenMeclisKatilimSablon : IVtObje
    {
        /// <summary>
        /// Dorleza veri tabanı yardımcıları ile üretilecek metadata oluşturulunca çıkacak olan objeyi döner.
        /// </summary>
        /// <returns>Tablo nesnesini döner.</returns>
        public VtObje DorlezaVtObje()
        {
        
            // Object name EBYSENCUMENKATILIMSABLON is what detail rows reference through
            // EBYSENCUMENKATILIMSABLONID.
            VtTable vt = new VtTable { ObjeAd = "EBYSENCUMENKATILIMSABLON" };

            // Alanlar olusturuluyor.
            VtKolon ebysbirimId = new VtKolonNumber { ColumnName = "EBYSBIRIMID", Precision = 18, NotNull = true };
            // EBYSBIRIMID is required and indexed, yet no foreign key ties it to another table
            // here.
            vt.Kolonlar.Add(ebysbirimId);
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 });
            // Two-digit TUR, matching the detail table's TUR precision.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 2 });
            
            // Index ve kisitlama olusturuluyor.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>() { ebysbirimId } });

            // Only the two user audit keys are declared, so Sira runs 1 and 2 with no gaps.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtKisitlama sonKullaniciForeign = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            vt.Kisitlamalar.Add(sonKullaniciForeign);

            // Tablo donduruluyor.
            return vt;
        }
    }
}
