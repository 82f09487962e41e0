/*
 * Declares a WCF service contract with two operations, each taking and returning a
 * BvkBeyanTahakkukFisiType.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkBeyanTahakkukFisiSV
    {
        [OperationContract]
        BvkBeyanTahakkukFisiType SabitYukleme(BvkBeyanTahakkukFisiType pType);

        [OperationContract]
        BvkBeyanTahakkukFisiType BeyanOku(BvkBeyanTahakkukFisiType pType); 
    }
}
