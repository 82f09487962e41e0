/*
 * Describes the EBL_REKLAMVERGI table with id column REKLAMVERGIID, one text column and four small
 * numeric columns. It also adds two foreign keys from the record-user columns, taken from the
 * VtTable instance, to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using BireyKurum.Lib;

namespace Reklam.WS.CVt
{
    public class VtEbl_ReklamVergi : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable tableReklamVergi = new VtTable
            {
                ObjeAd = "EBL_REKLAMVERGI"
            };

            tableReklamVergi.Id.ColumnName = "REKLAMVERGIID";



            // ADI holds at most 150 characters.
            tableReklamVergi.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 });
            // DURUM, UYGUNLUK and SIGORTA each allow one digit, so a value such as 0 or 1 fits.
            // SIGORTAMETRE allows two digits, for example 25.
            tableReklamVergi.Kolonlar.Add(new VtKolonNumber { ColumnName = "DURUM", Precision = 1 });
            tableReklamVergi.Kolonlar.Add(new VtKolonNumber { ColumnName = "UYGUNLUK", Precision = 1 });
            tableReklamVergi.Kolonlar.Add(new VtKolonNumber { ColumnName = "SIGORTA", Precision = 1 });
            tableReklamVergi.Kolonlar.Add(new VtKolonNumber { ColumnName = "SIGORTAMETRE", Precision = 2 });



            // Sira 1 and 2 give the two user constraints separate positions.
            VtKisitlama kisitlamaIlkKullanici = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tableReklamVergi.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableReklamVergi.Kisitlamalar.Add(kisitlamaIlkKullanici);


            VtKisitlama kisitlamaSonKullanici = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tableReklamVergi.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableReklamVergi.Kisitlamalar.Add(kisitlamaSonKullanici);

            return tableReklamVergi;



        }


    }
}
