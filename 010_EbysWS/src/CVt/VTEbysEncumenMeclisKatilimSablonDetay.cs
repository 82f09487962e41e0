/*
 * Builds and returns, as a VtObje, the metadata for a template detail table with template,
 * personnel and personnel unit columns plus attendance status, type, type description, title and
 * order values. Only the personnel ID column is indexed. The only foreign keys are the two user
 * keys on columns that VtTable supplies, so the template and personnel ID columns get no foreign
 * key here.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    /// <summary>
    /// EbysEncumenMeclisKatilimSablonDetay tablosu için veri tabanı metadatalarını barındıran sınıftır.
    /// </summary>
    public class VtEbysEncumenMeclisKatilimSablonDetay : IVtObje
    {
        /// <summary>
        /// Dorleza veri tabanı yardımcıları ile üretilecek metadata oluşturulunca çıkacak olan objeyi döner.
        /// </summary>
        /// <returns>Tablo nesnesini döner.</returns>
        public VtObje DorlezaVtObje()
        {
            // The table name leaves MECLIS out of the class name.
            VtTable vt = new VtTable { ObjeAd = "EBYSENCUMENKATILIMSABLONDETAY" };

            // Alanlar olusturuluyor.
            VtKolon ebyspersonelId = new VtKolonNumber { ColumnName = "EBYSPERSONELID", Precision = 18, NotNull = true };
            // The template ID column is added inline because nothing below refers to it again.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "EBYSENCUMENKATILIMSABLONID", Precision = 18, NotNull = true });
            vt.Kolonlar.Add(ebyspersonelId);
            // The unit ID column uses precision 10, narrower than the 18 used by the ID columns.
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "PERSONELBIRIMID", Precision = 10 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PERSONELBIRIMADI", Size = 100 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "KATILMADURUM", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "TUR", Precision = 2 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "TURACIKLAMA", Size = 20 });
            vt.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PARAFUNVANI", Size = 50 });
            vt.Kolonlar.Add(new VtKolonNumber { ColumnName = "SIRA", Precision = 2 });

            // Index ve kisitlama olusturuluyor.
            vt.Indexler.Add(new VtIndex { Sira = 1, Kolonlar = new List<VtKolon>() { ebyspersonelId } });

            // Both user keys point at SERVISKULLANICI.ID and are numbered by Sira 1 and 2.
            vt.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = vt.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtKisitlama sonKullaniciForeign = new VtKisitlamaForeignKey { Sira = 2, TabloKolon = vt.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            vt.Kisitlamalar.Add(sonKullaniciForeign);

            // Tablo donduruluyor.
            return vt;
        }
    }
}
