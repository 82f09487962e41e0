/*
 * WCF contract whose two operations both take and return ReklamBeyanDokumuType; any changes the
 * service makes reach the caller only through the returned object.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamBeyanDokumuSV
    {
        [OperationContract]
        ReklamBeyanDokumuType ReklamSicilBeyanOku(ReklamBeyanDokumuType pType);
        [OperationContract]
        ReklamBeyanDokumuType ReklamSicilBeyanDokumu(ReklamBeyanDokumuType pType);
    }
}
