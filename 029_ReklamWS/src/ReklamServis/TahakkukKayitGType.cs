/*
 * Carries a list of ReklamTahakkukCL items under one ReklamId. The list starts empty, so an
 * instance sent without adding items carries zero items, not null.
 */
using System.Collections.Generic;

namespace Reklam.WS.ReklamServis
{
    public class TahakkukKayitGType
    {
        public long ReklamId { get; set; }
        public List<ReklamTahakkukCL> TahakkukList { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public TahakkukKayitGType()
        {
            ReklamId = 0;
            TahakkukList = new List<ReklamTahakkukCL>();
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }
}
