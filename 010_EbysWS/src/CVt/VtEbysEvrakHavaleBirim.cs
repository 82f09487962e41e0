/*
 * Describes the EBYSEVRAKHAVALEBIRIM table as a VtTable built by DorlezaVtObje. Three required
 * 18-digit id columns come first and are kept in variables. The same instances are then reused by
 * the three single-column indexes and by three of the five foreign keys. The other two foreign
 * keys bind the table object's IlkKayitKullaniciId and SonKayitKullaniciId properties to
 * SERVISKULLANICI.ID. Each call creates and returns a new object.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;

namespace Ebys.WS.CVt
{
    public class VtEbysEvrakHavaleBirim : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtObje = new VtTable
            {
                ObjeAd = "EBYSEVRAKHAVALEBIRIM",
            };

            //Alanlar
            var Kolon_EBYSEVRAKID = new VtKolonNumber
            {
                ColumnName = "EBYSEVRAKID",
                Precision = 18,
                NotNull = true
            };
            vtObje.Kolonlar.Add(Kolon_EBYSEVRAKID);

            var Kolon_HAVALEEDENBIRIMID = new VtKolonNumber
            {
                ColumnName = "HAVALEEDENBIRIMID",
                Precision = 18,
                NotNull = true
            };
            vtObje.Kolonlar.Add(Kolon_HAVALEEDENBIRIMID);

            var Kolon_EBYSBIRIMID = new VtKolonNumber
            {
                ColumnName = "EBYSBIRIMID",
                Precision = 18,
                NotNull = true
            };
            vtObje.Kolonlar.Add(Kolon_EBYSBIRIMID);

            // From here most columns go straight into the list without a variable, since nothing
            // later refers to them. Each date column such as HAVALETARIHI sits next to a VarChar2
            // column ending in SAAT with size 10.
            vtObje.Kolonlar.Add(new VtKolonDate { ColumnName = "HAVALETARIHI" });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "HAVALESAAT", Size = 10 });
            // Precision 2 columns such as GEREGIBILGI and DURUMU hold at most two digits. The
            // columns ending in KULLANICIID use 18, the same as the ids above.
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "GEREGIBILGI", Precision = 2 });
            var Kolon_HAVALEACIKLAMASI = new VtKolonVarChar2 { ColumnName = "HAVALEACIKLAMASI", Size = 3000 };
            vtObje.Kolonlar.Add(Kolon_HAVALEACIKLAMASI);
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "DURUMU", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "DURUMUKULLANICIID", Precision = 18 });
            vtObje.Kolonlar.Add(new VtKolonDate { ColumnName = "DURUMTARIH" });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DURUMSAAT", Size = 10 });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IADEACIKLAMASI", Size = 250 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADEGIZLE", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADEGIZLEKULLANICIID", Precision = 18 });
            vtObje.Kolonlar.Add(new VtKolonDate { ColumnName = "IADEGIZLETARIH" });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IADEGIZLESAAT", Size = 10 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KAPAMA", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KAPAMAKULLANICIID", Precision = 18 });
            vtObje.Kolonlar.Add(new VtKolonDate { ColumnName = "KAPAMATARIH" });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KAPAMASAAT", Size = 10 });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KAPAMAACIKLAMASI", Size = 250 });
            vtObje.Kolonlar.Add(new VtKolonDate { ColumnName = "POSTATESLIMTARIH" });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTATESLIMSAAT", Size = 10 });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTATESLIMEDEN", Size = 50 });
            vtObje.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "POSTATESLIMACIKLAMASI", Size = 500 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "TOPLUONAYKAPAMA", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "KURUMDISI", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "ZIMMET", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "IADEHAVALEID", Precision = 18 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "GONDER", Precision = 2 });
            vtObje.Kolonlar.Add(new VtKolonNumber { ColumnName = "DAGITIM", Precision = 2 });
            var Kolon_CEVAPACIKLAMASI = new VtKolonVarChar2 { ColumnName = "CEVAPACIKLAMASI", Size = 250 };
            vtObje.Kolonlar.Add(Kolon_CEVAPACIKLAMASI);
            // EBYSPERSONELIDVEKALET has the 18-digit id precision but, unlike the first three ids,
            // does not set NotNull.
            var Kolon_EBYSPERSONELIDVEKALET = new VtKolonNumber
            {
                ColumnName = "EBYSPERSONELIDVEKALET",
                Precision = 18
            };
            vtObje.Kolonlar.Add(Kolon_EBYSPERSONELIDVEKALET);


            //Indexler
            var Index1 = new VtIndex
            {
                Sira = 2,
                Kolonlar = new List<VtKolon>() { Kolon_EBYSEVRAKID }
            };
            vtObje.Indexler.Add(Index1);

            var Index2 = new VtIndex
            {
                Sira = 3,
                Kolonlar = new List<VtKolon>() { Kolon_HAVALEEDENBIRIMID }
            };
            vtObje.Indexler.Add(Index2);

            var Index3 = new VtIndex
            {
                Sira = 4,
                Kolonlar = new List<VtKolon>() { Kolon_EBYSBIRIMID }
            };
            vtObje.Indexler.Add(Index3);

            
            //Kisitlamalar
            var Kisitlama1FK = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtObje.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama1FK);

            var Kisitlama2FK = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtObje.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama2FK);

            // HAVALEEDENBIRIMID and EBYSBIRIMID both reference EBYSBIRIM.ID, so each row names two
            // units that must already exist in that table. Nothing here stops the two from holding
            // the same id.
            var Kisitlama3FK = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = Kolon_HAVALEEDENBIRIMID,
                RefTablo = "EBYSBIRIM",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama3FK);

            var Kisitlama4FK = new VtKisitlamaForeignKey
            {
                Sira = 4,
                TabloKolon = Kolon_EBYSBIRIMID,
                RefTablo = "EBYSBIRIM",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama4FK);

            // EBYSEVRAKID must match an existing EBYSEVRAK.ID. Together with Index1, this supports
            // finding every row for one EBYSEVRAKID.
            var Kisitlama5FK = new VtKisitlamaForeignKey
            {
                Sira = 5,
                TabloKolon = Kolon_EBYSEVRAKID,
                RefTablo = "EBYSEVRAK",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama5FK);
            
            // The filled object is returned as its VtObje base type.
            return vtObje;
        }
    }
}
