/*
 * Defines two plain types, one carrying LisansNo, ApiKey, KurumKodu and KurumSifre, and one
 * carrying HataKodu with HataAciklama. Both constructors start the strings as empty rather than
 * null.
 */
using BelmeRo.Lib.CLib;

namespace BelmeRo.Lib.CLib
{
    public class DorlezaBaseGType
    {
        public string LisansNo { get; set; }
        public string ApiKey { get; set; }
        public string KurumKodu { get; set; }
        public string KurumSifre { get; set; }

        public DorlezaBaseGType()
        {
            LisansNo = "";
            ApiKey = "";
            KurumKodu = "";
            KurumSifre = "";
        }
    }

    public class DorlezaBaseCType
    {
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public DorlezaBaseCType()
        {
            // HataKodu starts at 0, which is also the int default.
            HataKodu = 0;
            HataAciklama = "";
        }
    }
}
