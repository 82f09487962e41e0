/*
 * Single-operation WCF contract: RaporTablo takes and returns a ReklamRapMukellefAnaliziType.
 */
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamRapMukellefAnaliziSV
    {
        [OperationContract]
        ReklamRapMukellefAnaliziType RaporTablo(ReklamRapMukellefAnaliziType kriter);

    }
}
