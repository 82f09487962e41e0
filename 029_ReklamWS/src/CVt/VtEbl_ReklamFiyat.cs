/*
 * Describes a table named EBL_REKLAMFIYAT. DorlezaVtObje names the id column, adds three numeric
 * columns and adds two foreign keys from the table's record-user columns to SERVISKULLANICI.ID,
 * then returns the object.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtEbl_ReklamFiyat : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable tableEbl_ReklamFiyat = new VtTable
            {
                ObjeAd = "EBL_REKLAMFIYAT"
            };

            // The Id column already exists on VtTable, so it is only renamed here; REKLAMFIYATID
            // becomes the key column name.
            tableEbl_ReklamFiyat.Id.ColumnName = "REKLAMFIYATID";

            tableEbl_ReklamFiyat.Kolonlar.Add(new VtKolonNumber { ColumnName = "REKLAMVERGIID", Precision = 18 });
            tableEbl_ReklamFiyat.Kolonlar.Add(new VtKolonNumber { ColumnName = "REKLAMBOLGEID", Precision = 18 });
            // Precision 18 with scale 2 keeps two fraction digits, so an amount such as 1250.75
            // fits.
            tableEbl_ReklamFiyat.Kolonlar.Add(new VtKolonNumber { ColumnName = "FIYAT", Precision = 18, Scale = 2 });





            // IlkKayitKullaniciId and SonKayitKullaniciId are taken from the VtTable instance, not
            // declared here; Sira 1 and 2 give the two constraints separate positions.
            VtKisitlama kisitlamaIlkKullanici = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tableEbl_ReklamFiyat.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableEbl_ReklamFiyat.Kisitlamalar.Add(kisitlamaIlkKullanici);


            VtKisitlama kisitlamaSonKullanici = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tableEbl_ReklamFiyat.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableEbl_ReklamFiyat.Kisitlamalar.Add(kisitlamaSonKullanici);



            return tableEbl_ReklamFiyat;



        }


    }
}
