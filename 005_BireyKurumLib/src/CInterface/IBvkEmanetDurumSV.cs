/*
 * Declares a WCF service contract with two operations, Islem and Rapor, each taking and returning
 * an EmanetDurumType.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkEmanetDurumSV
    {
        [OperationContract]
        EmanetDurumType Islem(EmanetDurumType pType);

        [OperationContract]
        EmanetDurumType Rapor(EmanetDurumType pType);
    }
}
