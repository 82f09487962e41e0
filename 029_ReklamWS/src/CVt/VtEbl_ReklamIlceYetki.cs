/*
 * Describes the EBL_REKLAMILCEYETKI table, which pairs KULLANICIID with REKLAMBOLGEID. Both
 * columns are kept in locals so the same objects can be reused in a unique index and in a foreign
 * key. The method also links the record-user columns taken from the VtTable instance to
 * SERVISKULLANICI and returns the table.
 */
using BelmeRo.Lib.Vt;
using System.Collections.Generic;

namespace Reklam.WS.CVt
{
    public class VtEbl_ReklamIlceYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {

            VtTable tableEbl_ReklamIlceYetki = new VtTable
            {
                ObjeAd = "EBL_REKLAMILCEYETKI"
            };

            // NotNull on both columns means every row must name both a user and a region.
            VtKolonNumber kolonKullaniciId = new VtKolonNumber { ColumnName = "KULLANICIID", Precision = 18, NotNull = true};
            tableEbl_ReklamIlceYetki.Kolonlar.Add(kolonKullaniciId);


            VtKolonNumber kolonReklamBolgeId = new VtKolonNumber { ColumnName = "REKLAMBOLGEID", Precision = 18, NotNull = true };
            tableEbl_ReklamIlceYetki.Kolonlar.Add(kolonReklamBolgeId);

            // The unique index spans both columns, so a user may hold many regions and a region
            // many users, but one pair cannot appear twice.
            VtUIndex indexIlceYetki2 = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon> { kolonKullaniciId, kolonReklamBolgeId }

            };
            tableEbl_ReklamIlceYetki.Indexler.Add(indexIlceYetki2);



            VtKisitlama kisitlamaIlkKullanici = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = tableEbl_ReklamIlceYetki.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableEbl_ReklamIlceYetki.Kisitlamalar.Add(kisitlamaIlkKullanici);


            VtKisitlama kisitlamaSonKullanici = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = tableEbl_ReklamIlceYetki.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            tableEbl_ReklamIlceYetki.Kisitlamalar.Add(kisitlamaSonKullanici);

      
            // Reuses the same kolonReklamBolgeId object as the index, so region ids must exist in
            // EBL_REKLAMBOLGE.REKLAMBOLGEID; Sira 3 follows the two user constraints.
            VtKisitlama kisitlamaReklamBolge= new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = kolonReklamBolgeId,
                RefTablo = "EBL_REKLAMBOLGE",
                RefKolon = "REKLAMBOLGEID"
            };
            tableEbl_ReklamIlceYetki.Kisitlamalar.Add(kisitlamaReklamBolge);
           

            return tableEbl_ReklamIlceYetki;



        }


    }
}
