/*
 * Holds a long AdresNo, matching AdresAramaCL.AdresNo by name and type, plus two strings that
 * start as "".
 */
namespace Reklam.WS.ReklamServis
{
    public class AdresOkuGType
    {
        public long AdresNo { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public AdresOkuGType()
        {
            AdresNo = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }
}
