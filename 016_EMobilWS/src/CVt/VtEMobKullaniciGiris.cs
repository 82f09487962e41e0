/*
 * Builds the schema description for EMOBKULLANICIGIRIS and returns it through DorlezaVtObje. Only
 * KULLANICIID and KODU are marked NotNull, while GIRISIP, GIRISTARIHI and SIFRE are not. No index
 * is defined. The two foreign keys tie the table's IlkKayitKullaniciId and SonKayitKullaniciId
 * columns to SERVISKULLANICI.ID.
 */
using EMobil.Lib;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CVt;

namespace EMobil.WS.CVt
{
    public class VtEMobKullaniciGiris:IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable VtTableKullaniciGiris = new VtTable { ObjeAd = "EMOBKULLANICIGIRIS" };
            VtKolon VtKolonKullaniciId = new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 12, NotNull = true };
            VtTableKullaniciGiris.Kolonlar.Add(VtKolonKullaniciId);
            VtKolon VtKolonKodu = new VtKolonNumber { ColumnName = "KODU", Precision = 18, NotNull = true };
            
            VtTableKullaniciGiris.Kolonlar.Add(VtKolonKodu);
            VtTableKullaniciGiris.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "GIRISIP", Size = 30 });
            VtTableKullaniciGiris.Kolonlar.Add(new VtKolonDate { ColumnName = "GIRISTARIHI" });
            VtTableKullaniciGiris.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SIFRE", Size = 30 });

            // Sira numbers these constraints 1 and 2. KULLANICIID itself gets no foreign key here.
            VtTableKullaniciGiris.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 1, TabloKolon = VtTableKullaniciGiris.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            VtTableKullaniciGiris.Kisitlamalar.Add(new VtKisitlamaForeignKey { Sira = 2, TabloKolon = VtTableKullaniciGiris.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            return VtTableKullaniciGiris;
        }
    }
}
