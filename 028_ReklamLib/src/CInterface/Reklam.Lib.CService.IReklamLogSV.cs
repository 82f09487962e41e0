/*
 * Single-operation WCF contract: ReklamBilgileriDoldur takes and returns a ReklamLogType.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamLogSV
    {
        [OperationContract]
        ReklamLogType ReklamBilgileriDoldur(ReklamLogType pType);

    }
}
