/*
 * WCF contract with two operations, AksatilanTaksitler and Islem, each taking and returning
 * TecilIptalType.
 */
using System.ServiceModel;



namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecilIptalSV
    {
        [OperationContract]
        TecilIptalType AksatilanTaksitler(TecilIptalType pType);
        [OperationContract]
        TecilIptalType Islem(TecilIptalType pType);
    }
}
