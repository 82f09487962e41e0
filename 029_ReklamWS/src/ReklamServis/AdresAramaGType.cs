/*
 * Input shape with an int, a long id and two strings. The constructor zeroes the numbers and sets
 * the strings to "" so nothing starts null.
 */
namespace Reklam.WS.ReklamServis
{
    public class AdresAramaGType
    {
        public int AramaTuru { get; set; }
        public long AramaId { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public AdresAramaGType()
        {
            AramaTuru = 0;
            AramaId = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }
}
