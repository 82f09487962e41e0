/*
 * Same layout as TahakkukHesaplamaCType: a list of ReklamTahakkukCL items that starts empty, plus
 * HataKodu and HataAciklama.
 */
using System.Collections.Generic;

namespace Reklam.WS.ReklamServis
{
    public class TahakkukOkuCType
    {
        public List<ReklamTahakkukCL> TahakkukList { get; set; }

        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public TahakkukOkuCType()
        {
            TahakkukList = new List<ReklamTahakkukCL>();

            HataKodu = 0;
            HataAciklama = "";
        }
    }
}
