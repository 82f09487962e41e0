/*
 * Builds the schema definition for the EBYSPERSONEL table and returns it as a VtObje through the
 * IVtObje contract. It declares the table's number, text, blob and date columns with their
 * precisions, sizes and nullability, then an index on the identity-number column and foreign keys.
 * Two of those keys point at SERVISKULLANICI and one at EBYSUNVAN. Column objects that the index
 * or a key must point at are held in local variables, so the index and constraints refer to the
 * same instances placed in the column list.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Ebys.WS.CVt
{
    public class VtEbysPersonel : IVtObje
    {
        /// <summary>
        /// A new VtTable is built on every call and nothing is cached, so each caller gets its own
        /// definition that it can change without affecting later calls.
        /// </summary>
        public VtObje DorlezaVtObje()
        {
            var tablo = new VtTable();
            tablo.ObjeAd = "EBYSPERSONEL";
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PASIF", Precision = 1 });
            // PERSONELTUR is one of only two columns here marked NotNull; every other column added
            // by this method may be left empty.
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "PERSONELTUR", Precision = 2, NotNull = true });
            
            // Kept in a variable so that the index below can refer to this same column object
            // rather than to a name; it is required and allows up to 18 digits.
            var tcKimlik = new VtKolonNumber() { ColumnName = "TCKIMLIKNO", Precision = 18, NotNull = true };
            tablo.Kolonlar.Add(tcKimlik);
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADI", Size = 150 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOYADI", Size = 50 });

            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "UNVANI", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PARAFUNVANI", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "PARAFADI", Size = 50 });

            // Held in a variable for the EBYSUNVAN foreign key; it is not marked NotNull, so a row
            // may have no title reference.
            var ebysUnvanId = new VtKolonNumber() { ColumnName = "EBYSUNVANID", Precision = 18 };
            tablo.Kolonlar.Add(ebysUnvanId);
          

            //İletişim Bilgileri Kolonları
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EVTEL", Size = 30 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ISTEL", Size = 30 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ISTELDAHILINO", Size = 10 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "CEPTEL", Size = 30 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "FAKS", Size = 30 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EPOSTA", Size = 50 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ADRES", Size = 250 });

            // The blob columns get no size, unlike the VARCHAR2 columns, which each carry an
            // explicit Size.
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "EIMZAKARTSERINO", Size = 250 });
            tablo.Kolonlar.Add(new VtKolonBlob() { ColumnName = "RESIM" });

            // These Precision 2 number columns allow values of up to two digits, while PASIF,
            // KEPTUR and WEBGIRISAKTIF allow only one.
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "MENUYENILEMESURESI", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonBlob() { ColumnName = "USTYAZIALTBILGI" });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "AKTIF", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HAVALEBEKLEYENLER", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "POSTAYAGONDERIM", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "DUZENLEMEYAPABILSIN", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KEPGELEN", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "VEKALETALABILIR", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "VEKALETVEREBILIR", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GIDENDIREKNUMARAALABILIR", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KONTROLEGONDERME", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonNumber() { ColumnName = "YONETICIYEGELENHAVALEYIGORSUN", Precision = 2 });
            tablo.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "GOSTERILECEKEVRAKTURU", Size = 20 });

            tablo.Kolonlar.Add(new VtKolonDate() { ColumnName = "GECERLILIKTARIHI" });

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "KEPTUR", Precision = 1});
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KEPHESAB" ,Size = 100});
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KEPPAROLA", Size = 100 });
            tablo.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "KEPSIFRE" ,Size = 100});

            tablo.Kolonlar.Add(new VtKolonNumber { ColumnName = "WEBGIRISAKTIF", Precision = 1 });

            // The index covers TCKIMLIKNO alone and uses the column object created above, so
            // changing that column's definition also changes what the index covers.
            tablo.Indexler.Add(new VtUIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { tcKimlik } });

            // IlkKayitKullaniciId and SonKayitKullaniciId come from VtTable itself and are never
            // added to Kolonlar here; both are tied to SERVISKULLANICI.ID.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 1, TabloKolon = tablo.IlkKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 2, TabloKolon = tablo.SonKayitKullaniciId, RefTablo = "SERVISKULLANICI", RefKolon = "ID" });

            // Links the optional title column to EBYSUNVAN.ID, so any value stored there must
            // exist in that table.
            tablo.Kisitlamalar.Add(new VtKisitlamaForeignKey() { Sira = 4, TabloKolon = ebysUnvanId, RefTablo = "EBYSUNVAN", RefKolon = "ID" });
            return tablo;
        }
    }
}
