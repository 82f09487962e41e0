/*
 * Builds and returns, as a VtObje, the metadata for a table that links a document record
 * (EBYSEVRAKID) to a personnel record (EBYSPERSONELID) and holds type, attendance status, order
 * and type description values. The method fills a new VtTable with columns, indexes each ID column
 * on its own, and adds four foreign keys numbered 1 to 4. The first two keys use
 * IlkKayitKullaniciId and SonKayitKullaniciId, which VtTable supplies itself, so they are not
 * added to Kolonlar here.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// EbysEncumenMeclisKatilimPersonel tablosu için veri tabanı metadatalarını barındıran sınıftır.
    /// </summary>
    public class VtEbysEncumenMeclisKatilimPersonel : IVtObje
    {
        /// <summary>
        /// Dorleza veri tabanı yardımcıları ile üretilecek metadata oluşturulunca çıkacak olan objeyi döner.
        /// </summary>
        /// <returns>Tablo nesnesini döner.</returns>
        public VtObje DorlezaVtObje()
        {
            // The table name ends in KATILIMPER, so it does not spell out the class name in full.
            VtTable vt = new VtTable { ObjeAd = "EBYSENCUMENMECLISKATILIMPER" };

            // Alanlar olusturuluyor.
            VtKolon ebysevrakId = new VtKolonNumber { ColumnName = "EBYSEVRAKID", Precision = 18, NotNull = true };
            // Both ID columns are kept in variables because the same instances are reused below as
            // index columns and as foreign key source columns.
            VtKolon ebyspersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };
            vt.Kolonlar.Add(ebysevrakId);
            vt.Kolonlar.Add(ebyspersonelId);
            // Unlike the two ID columns, the columns from here on do not set NotNull.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KATILMADURUM", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SIRA", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TURACIKLAMA", Size = 20 });

            // Index ve kisitlama olusturuluyor.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>() { ebysevrakId } });
            // Each ID column gets its own single-column index, ordered by Sira 1 and 2.
            vt.Indexler.Add(new VtIndex { Sira = 2, Kolonlar = new List<VtKolon>() { ebyspersonelId } });

            // Foreign keys are numbered by Sira 1 to 4, and the two user keys point at
            // SERVISKULLANICI.ID.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtKisitlama sonKullaniciForeign = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            VtKisitlama personelForeign = new VtKisitlamaForeignKey { Sira = 3, TabloKolon = ebyspersonelId, RefTablo = "EBYSPERSONEL", RefKolon = "ID" };
            VtKisitlama evrakForeign = new VtKisitlamaForeignKey { Sira = 4, TabloKolon = ebysevrakId, RefTablo = "EBYSEVRAK", RefKolon = "ID" };
            // Constraints 2 to 4 are added in Sira order after constraint 1.
            vt.Kisitlamalar.Add(sonKullaniciForeign);
            vt.Kisitlamalar.Add(personelForeign);
            vt.Kisitlamalar.Add(evrakForeign);
            // Tablo donduruluyor.
            return vt;
        }
    }
}
