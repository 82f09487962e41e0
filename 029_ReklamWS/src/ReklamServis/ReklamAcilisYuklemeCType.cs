/*
 * Bundles two lists, one of VergiKalemiCL items and one of FiyatGrubuCL items, with HataKodu and
 * HataAciklama. Both item classes have the same long Id, long Kodu and string Adi shape.
 * ReklamDonusBilgileriCL mirrors that shape in its VergiKalemi and FiyatGrubu members.
 */
using System.Collections.Generic;

namespace Reklam.WS.ReklamServis
{
    public class ReklamAcilisYuklemeCType
    {
        public List<VergiKalemiCL> VergiKalemiList { get; set; }

        public List<FiyatGrubuCL> FiyatGrubuList { get; set; }

        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public ReklamAcilisYuklemeCType()
        {
            // Both lists start empty rather than null, so callers can Add or enumerate at once. A
            // setter can still replace them with null.
            VergiKalemiList = new List<VergiKalemiCL>();
            FiyatGrubuList = new List<FiyatGrubuCL>();

            HataKodu = 0;
            HataAciklama = "";
        }
    }

    public class VergiKalemiCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }

        public VergiKalemiCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
        }
    }

    public class FiyatGrubuCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }

        public FiyatGrubuCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
        }
    }
}
