/*
 * Describes the EMOBKURUM table for the schema layer. It has a required numeric KODU, ADI and
 * SIFRE text, two small YETKI numbers, the VEZNE columns and KULLANICIID. KODU carries the only
 * unique index. Three foreign keys link the table's IlkKayitKullaniciId and SonKayitKullaniciId
 * columns to SERVISKULLANICI.ID and VEZNEID to TAHSVEZNE.ID.
 */
using System.Collections.Generic;

using EMobil.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;
using Tahsilat.WS.CVt;

namespace EMobil.WS.CVt
{
    public class VtEMobKurum:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtTableKurum = new VtTable { ObjeAd = "EMOBKURUM" };
            VtKolon VtKolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            VtTableKurum.Kolonlar.Add(VtKolonKodu);
            VtTableKurum.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 100 });
            VtTableKurum.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SIFRE", Size = 50 });

            VtTableKurum.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKITAHSILAT", Precision = 2 });
            VtTableKurum.Kolonlar.Add(new VtKolonNumber { ColumnName = "YETKITAHAKKUK", Precision = 2 });
            // VEZNEID is kept in a local so that the third foreign key can point at this same
            // column object. It is not marked NotNull, so a row may leave it empty.
            VtKolon VtKolonVezneId = new VtKolonNumber { ColumnName = "VEZNEID", Precision = 18 };
            VtTableKurum.Kolonlar.Add(VtKolonVezneId);
            VtTableKurum.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VEZNEMAKBUZSERI", Size = 10 });
            VtTableKurum.Kolonlar.Add(new VtKolonNumber { ColumnName = "VEZNEODEMESEKLI", Precision = 2 });
            VtTableKurum.Kolonlar.Add(new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18 });


            // The unique index covers KODU alone, so ADI values may repeat.
            VtIndexObject UniqueIndexAdi = new VtUIndex { Sira = 1, Kolonlar = new List<VtKolon>() { VtKolonKodu } };
            VtTableKurum.Indexler.Add(UniqueIndexAdi);
            VtTableKurum.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = VtTableKurum.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtTableKurum.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = VtTableKurum.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtTableKurum.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 3, TabloKolon = VtKolonVezneId, RefTablo = "TAHSVEZNE", RefKolon = "ID" });

            return VtTableKurum;
        }
    }
}
