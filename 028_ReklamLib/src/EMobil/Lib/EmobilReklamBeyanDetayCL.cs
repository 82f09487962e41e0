/*
 * A flat record whose FiyatGrubuAdi and VergiKalemiAdi are strings, where BvkBeyanKapsamReklamCL
 * keeps FiyatGrubuId and VergiKalemiId as long ids. Yon and Adet are decimal here but int there,
 * so copying from that class converts implicitly, while copying back needs a cast. The constructor
 * sets every string to empty and every number to zero, so no property starts null.
 */
using BelmeRo.Lib.EMobil.Lib;
using BelmeRo.Lib.Vt;

namespace Reklam.Lib.EMobil.Lib
{
    public class EMobilReklamBeyanDetayCL
    {
        public long Id { get; set; }
        public string FiyatGrubuAdi { get; set; }
        public string VergiKalemiAdi { get; set; }
        public string Aciklama { get; set; }
        public decimal Ebat1 { get; set; }
        public decimal Ebat2 { get; set; }
        public decimal Yon { get; set; }
        public decimal Adet { get; set; }
        public decimal HesaplananAlan { get; set; }
        public decimal MuafAlan { get; set; }
        public decimal ReklamAlani { get; set; }
        public decimal Yuvarlama { get; set; }
        public decimal ToplamAlan { get; set; }
        public bool KayitVarMi { get; set; }

        public EMobilReklamBeyanDetayCL() {
            Id = 0;
            FiyatGrubuAdi = "";
            VergiKalemiAdi = "";
            Aciklama = "";
            Ebat1 = 0;
            Ebat2 = 0;
            Yon = 0;
            Adet = 0;
            HesaplananAlan = 0;
            MuafAlan = 0;
            ReklamAlani = 0;
            Yuvarlama = 0;
            ToplamAlan = 0;
            KayitVarMi = false;
        }

    }
}
