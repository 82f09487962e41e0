using BelmeRo.Lib.Vt;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// EbysEvrakFizikiEkler tablosu için veri tabanı metadatalarını barındıran sınıftır.
    /// </summary>
    public class VtEbysEvrakFizikiEkler : IVtObje
    {
        /// <summary>
        /// Dorleza veri tabanı yardımcıları ile üretilecek metadata oluşturulunca çıkacak olan objeyi döner.
        /// </summary>
        /// <returns>Tablo nesnesini döner.</returns>
        public VtObje DorlezaVtObje()
        {
            // One row per physical attachment of a document; no index is defined, so lookups by
            // EBYSEVRAKID rely on the foreign key alone.
            VtTable vt = new VtTable { ObjeAd = "EBYSEVRAKFIZIKIEKLER" };

            // Alanlar olusturuluyor.
            VtKolon evrak = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
            // The variable holds the 250-character attachment name column ADI.
            VtKolon decNum = new VtKolonVarChar2 { ColumnName = "ADI", Size = 250 };
            vt.Kolonlar.Add(evrak);
            // EKGOSTER is an 18-digit number, not a flag type.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EKGOSTER", Precision = 18 });
            vt.Kolonlar.Add(decNum);

            // Index ve kisitlama olusturuluyor.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtKisitlama sonKullaniciForeign = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            // Despite the variable name, this key ties EBYSEVRAKID to EBYSEVRAK.ID, so attachments
            // need an existing document.
            VtKisitlama sirketForeign = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = evrak, RefTablo = "EBYSEVRAK", RefKolon = "ID" };
            vt.Kisitlamalar.Add(sonKullaniciForeign);
            vt.Kisitlamalar.Add(sirketForeign);
            // Tablo donduruluyor.
            return vt;
        }
    }
}
