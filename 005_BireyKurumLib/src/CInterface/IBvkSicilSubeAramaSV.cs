/*
 * Declares a WCF contract of two operations that both send and return BvkSicilSubeAramaType.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSicilSubeAramaSV
    {
        [OperationContract]
        BvkSicilSubeAramaType SubeListesi(BvkSicilSubeAramaType pType);

        [OperationContract]
        BvkSicilSubeAramaType SubeKoduOku(BvkSicilSubeAramaType pType);        
    }
}
