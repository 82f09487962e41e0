/*
 * Holds a list of ReklamTahakkukCL items, the same item type TahakkukKayitGType carries in, plus
 * HataKodu and HataAciklama. The list starts empty.
 */
using System.Collections.Generic;

namespace Reklam.WS.ReklamServis
{
    public class TahakkukHesaplamaCType
    {
        public List<ReklamTahakkukCL> TahakkukList { get; set; }

        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public TahakkukHesaplamaCType()
        {
            TahakkukList = new List<ReklamTahakkukCL>();

            HataKodu = 0;
            HataAciklama = "";
        }
    }
}
