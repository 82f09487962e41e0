/*
 * Single-operation WCF contract: Liste takes and returns a ReklamVergiKalemiListeType.
 */
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamVergiKalemiListeSV
    {
        [OperationContract]
        ReklamVergiKalemiListeType Liste(ReklamVergiKalemiListeType pType);
     }
}
