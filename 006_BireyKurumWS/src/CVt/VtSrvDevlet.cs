/*
 * Describes the SRV_DEVLET table, with LogVarMi set to false, as the VtTable that DorlezaVtObje
 * returns. All eight columns are NotNull: user, group and service ids, a date, the service name,
 * an IP address, query criteria text and TCKIMLIKNO. Three single-column indexes cover
 * KULLANICIID, TARIH and TCKIMLIKNO. Three foreign keys point the built-in first and last record
 * user columns, and KULLANICIID, at SERVISKULLANICI.ID.
 */
using BireyKurum.Lib;
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace BireyKurum.WS.CVt
{
    public class VtSrvDevlet : IVtObje
    {
        public VtObje DorlezaVtObje()
        {


            VtTable Obje = new VtTable();
            Obje.ObjeAd = "SRV_DEVLET";
            Obje.LogVarMi = false;

            // Kept in a local because both Index_1 and Kisitlama_3 refer to this same column
            // object.
            VtKolon Kolon_KULLANICIID = new VtKolonNumber() { ColumnName = "KULLANICIID", Precision = 18, NotNull = true };
            Obje.Kolonlar.Add(Kolon_KULLANICIID);
            
            VtKolon Kolon_TARIH = new VtKolonDate() { ColumnName = "TARIH", NotNull = true };
            Obje.Kolonlar.Add(Kolon_TARIH);

            VtKolon Kolon_GRUPID = new VtKolonNumber() { ColumnName = "GRUPID", Precision = 18, NotNull = true };
            Obje.Kolonlar.Add(Kolon_GRUPID);

            VtKolon Kolon_SERVISID = new VtKolonNumber() { ColumnName = "SERVISID", Precision = 18, NotNull = true };
            Obje.Kolonlar.Add(Kolon_SERVISID);

            VtKolon Kolon_SERVISADI = new VtKolonVarChar2() { ColumnName = "SERVISADI", Size = 60, NotNull = true };
            Obje.Kolonlar.Add(Kolon_SERVISADI);

            VtKolon Kolon_IPADRES = new VtKolonVarChar2() { ColumnName = "IPADRES", Size = 30, NotNull = true };
            Obje.Kolonlar.Add(Kolon_IPADRES);

            // SORGUKRITER allows up to 300 characters, the widest text column in this table.
            VtKolon Kolon_SORGUKRITER = new VtKolonVarChar2() { ColumnName = "SORGUKRITER", Size = 300, NotNull = true };
            Obje.Kolonlar.Add(Kolon_SORGUKRITER);

            // TCKIMLIKNO is stored as an 18-digit number rather than text, so it keeps no leading
            // zeros.
            VtKolon Kolon_TCKIMLIKNO = new VtKolonNumber() { ColumnName = "TCKIMLIKNO", Precision = 18, NotNull = true };
            Obje.Kolonlar.Add(Kolon_TCKIMLIKNO);


            // Each VtIndex wraps a single column object, so these are three separate indexes, not
            // one composite index.
            VtIndex Index_1 = new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { Kolon_KULLANICIID } };
            Obje.Indexler.Add(Index_1);

            VtIndex Index_2 = new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { Kolon_TARIH } };
            Obje.Indexler.Add(Index_2);

            VtIndex Index_3 = new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { Kolon_TCKIMLIKNO } };
            Obje.Indexler.Add(Index_3);


            // The first two keys use the VtTable's own IlkKayitKullaniciId and SonKayitKullaniciId
            // columns. Only the third key uses a column added in this method.
            VtKisitlamaForeignKey Kisitlama_1 = new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = Obje.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_1);

            VtKisitlamaForeignKey Kisitlama_2 = new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = Obje.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_2);

            VtKisitlamaForeignKey Kisitlama_3 = new VtKisitlamaForeignKey() { Sira = 3, TabloKolon = Kolon_KULLANICIID, RefTablo = "SERVISKULLANICI", RefKolon = "ID" };
            Obje.Kisitlamalar.Add(Kisitlama_3);


            return Obje;
        }
    }
}
