/*
 * Input shape naming one ReklamId, the same key TahakkukKayitGType carries, plus two strings that
 * start as "".
 */
namespace Reklam.WS.ReklamServis
{
    public class TahakkukOkuGType
    {
        public long ReklamId { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public TahakkukOkuGType()
        {
            ReklamId = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }
}
