/*
 * Declares a WCF contract of four operations that each send and return a BvkSicilBirlestirmeType;
 * the caller reads results from the returned instance, because the service's changes to the copy
 * it received do not travel back.
 */
using System.ServiceModel;
using BireyKurum.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSicilBirlestirmeSV
    {
        [OperationContract]
        BvkSicilBirlestirmeType SicilOku(BvkSicilBirlestirmeType pType);

        [OperationContract]
        BvkSicilBirlestirmeType BeyanListesi(BvkSicilBirlestirmeType paramIslem);

        [OperationContract]
        BvkSicilBirlestirmeType SicilBeyanTasima(BvkSicilBirlestirmeType pType);

        [OperationContract]
        BvkSicilBirlestirmeType SicilBirlestirme(BvkSicilBirlestirmeType pType);
    }
}
