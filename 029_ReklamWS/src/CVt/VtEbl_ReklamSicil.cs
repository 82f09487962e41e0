/*
 * Describes the EBL_REKLAMSICIL table. It renames the id to REKLAMSICILID, adds a flat list of
 * numeric, text and date columns, and links the two record-user columns taken from the VtTable
 * instance to SERVISKULLANICI.ID before returning it. None of the added columns sets NotNull, so a
 * row may leave any of them null.
 */
using BelmeRo.Lib.Vt;

namespace Reklam.WS.CVt
{
    public class VtEbl_ReklamSicil : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable tableEbl_ReklamSicil = new VtTable
            {
                ObjeAd = "EBL_REKLAMSICIL"
            };

            tableEbl_ReklamSicil.Id.ColumnName = "REKLAMSICILID";

            // Precision 1 allows a single digit in MUKELLEFTIPI.
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "MUKELLEFTIPI", Precision = 1 });


            // TCKIMLIKNO, and VERGINO further down, are numbers of up to 18 digits rather than
            // text; each text column's length is capped by its Size, so ADI takes 150 characters
            // and BABAADI 30.
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "TCKIMLIKNO", Precision = 18 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ADI", Size = 150 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "SOYADI", Size = 100 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "BABAADI", Size = 30 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "ANAADI", Size = 30 });
            // DOGUMTARIHI and BASVURUTARIHI are date columns, so they take neither size nor
            // precision.
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonDate { ColumnName = "DOGUMTARIHI" });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "CEPTEL", Size = 30 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "DUZADRES", Size = 250 });


            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "VERGINO", Precision = 18 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "VERGIDAIRESI", Size = 30 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "UNVANI", Size = 150 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "YETKILISI", Size = 200 });

            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "PLAKANO", Size = 30 });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonDate { ColumnName = "BASVURUTARIHI" });
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonVarChar2 { ColumnName = "IPADRESS", Size = 50 });


            // USER_ID is a plain numeric column with no foreign key of its own, unlike
            // IlkKayitKullaniciId and SonKayitKullaniciId below.
            tableEbl_ReklamSicil.Kolonlar.Add(new VtKolonNumber { ColumnName = "USER_ID", Precision = 18 });


            // IlkKayitKullaniciId and SonKayitKullaniciId come from the VtTable instance; Sira 1
            // and 2 give these two SERVISKULLANICI.ID links separate positions, as in the other
            // tables.
            VtKisitlama kisitlamaIlkKullanici = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tableEbl_ReklamSicil.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableEbl_ReklamSicil.Kisitlamalar.Add(kisitlamaIlkKullanici);


            VtKisitlama kisitlamaSonKullanici = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tableEbl_ReklamSicil.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableEbl_ReklamSicil.Kisitlamalar.Add(kisitlamaSonKullanici);



            return tableEbl_ReklamSicil;



        }


    }
}
