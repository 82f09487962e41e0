/*
 * Declares a one-operation WCF contract: Islem takes a string and a BvkDuzeltmeIadeParametreType,
 * returning the latter.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkDuzeltmeIadeParametreSV
    {
        [OperationContract]
        BvkDuzeltmeIadeParametreType Islem(string komut, BvkDuzeltmeIadeParametreType pType);

    }
}
