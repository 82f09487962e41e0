/*
 * Holds a list of AdresAramaCL items with an int HataKodu and a string HataAciklama. Every member
 * starts non-null: an empty list, 0 and "".
 */
using System.Collections.Generic;

namespace Reklam.WS.ReklamServis
{
    public class AdresAramaCType
    {
        public List<AdresAramaCL> AdresAramaList { get; set; }

        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public AdresAramaCType()
        {
            AdresAramaList = new List<AdresAramaCL>();
            HataKodu = 0;
            HataAciklama = "";
        }
    }
}
