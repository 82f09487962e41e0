/*
 * Declares two plain data classes. AdresOkuCType pairs a string and a long id with the same
 * HataKodu and HataAciklama members the other result types carry. AdresAramaCL is the item type
 * held in AdresAramaCType's list.
 */
namespace Reklam.WS.ReklamServis
{
    public class AdresOkuCType
    {
        public string DuzAdres { get; set; }
        public long BagimsizBolumId { get; set; }

        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public AdresOkuCType()
        {
            DuzAdres = "";
            BagimsizBolumId = 0;

            HataKodu = 0;
            HataAciklama = "";
        }
    }

    public class AdresAramaCL
    {
        public long Id { get; set; }
        public string Adi { get; set; }
        public long AdresNo { get; set; }

        public AdresAramaCL()
        {
            Id = 0;
            Adi = "";
            AdresNo = 0;
        }
    }
}
