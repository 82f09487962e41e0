/*
 * Describes the BIREYKURUMYETKI table as the VtTable that DorlezaVtObje builds and returns: a
 * service user id column, two one-digit number columns, and three foreign keys into
 * SERVISKULLANICI.ID.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    public class VtBireyKurumYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtTable Obje = new VtTable();

            Obje.ObjeAd = "BIREYKURUMYETKI";


            // Kept in a local so that Kisitlama_3 below can point at this same column object.
            VtKolon Kolon_SERVISKULLANICIID = new VtKolonNumber() { ColumnName = "SERVISKULLANICIID", Precision=18 };
            Obje.Kolonlar.Add(Kolon_SERVISKULLANICIID);
            Obje.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KIMLIKYETKIVARMI", Precision = 1} );
            Obje.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ADRESYETKIVARMI", Precision = 1 });


            // IlkKayitKullaniciId and SonKayitKullaniciId belong to the VtTable itself, so these
            // first two keys tie its first and last record user columns to SERVISKULLANICI. Sira
            // numbers the three keys 1 to 3.
            VtKisitlamaForeignKey Kisitlama_1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = Obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_1);

            VtKisitlamaForeignKey Kisitlama_2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = Obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_2);

            VtKisitlamaForeignKey Kisitlama_3 = new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = Kolon_SERVISKULLANICIID, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_3);


            return Obje;
        }
    }
}
