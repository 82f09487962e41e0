/*
 * Exposes two WCF operations, each taking and returning TakbisBaglantiType.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface ITakbisBaglantiSV
    {
        [OperationContract]
        TakbisBaglantiType BeyanOku(TakbisBaglantiType pType);

        [OperationContract]
        TakbisBaglantiType BeyanDetayKayit(TakbisBaglantiType pType);
    }
}
