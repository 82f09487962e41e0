/*
 * Input shape with one long BolgeId plus two strings that start as "" rather than null.
 */
namespace Reklam.WS.ReklamServis
{
    public class ReklamAcilisYuklemeGType
    {
        public long BolgeId { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public ReklamAcilisYuklemeGType()
        {
            BolgeId = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }
}
