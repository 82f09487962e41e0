/*
 * Pairs an input class with a result class. AlanHesaplamaGType carries two decimal dimensions, an
 * int Yon and two ids. AlanHesaplamaCType returns five decimal area figures plus HataKodu and
 * HataAciklama. Both classes share names and types with properties of ReklamDonusBilgileriCL, so
 * values can be copied across by name.
 */
namespace Reklam.WS.ReklamServis
{
    public class AlanHesaplamaGType
    {
        public long VergiKalemiId { get; set; }
        public long BeyanId { get; set; }
        public decimal Ebat1 { get; set; }
        public decimal Ebat2 { get; set; }
        /// <summary>
        /// Plain int with no range check here, so any value a caller sets passes through unchanged.
        /// </summary>
        public int Yon { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public AlanHesaplamaGType()
        {
            VergiKalemiId = 0;
            BeyanId = 0;
            Ebat1 = 0;
            Ebat2 = 0;
            Yon = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }

    public class AlanHesaplamaCType
    {
        /// <summary>
        /// Each decimal defaults to 0, so an unset result looks the same as a computed zero.
        /// </summary>
        public decimal MuafAlan   { get; set;}

        public decimal Yuvarlama { get; set;}

        public decimal HesaplananAlan { get; set;}

        public decimal ReklamAlani { get; set;}

        public decimal ToplamAlan { get; set; }

        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public AlanHesaplamaCType()
        {
            MuafAlan = 0;
            Yuvarlama = 0;
            HesaplananAlan = 0;
            ReklamAlani = 0;
            ToplamAlan = 0;
            HataKodu = 0;
            HataAciklama = "";
        }
    }
}
