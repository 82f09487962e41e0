/*
 * WCF contract of seven operations that each take and return ReklamBeyanKapanisType. WCF sends
 * arguments by value, so whatever an operation changes on pType reaches the client only in the
 * returned instance. Callers should replace their object with the result.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamBeyanKapanisSV
    {
        [OperationContract]
        ReklamBeyanKapanisType SabitYukleme(ReklamBeyanKapanisType pType);
        [OperationContract]
        ReklamBeyanKapanisType BeyanOku(ReklamBeyanKapanisType pType);
        [OperationContract]
        ReklamBeyanKapanisType SicilOkuKey(ReklamBeyanKapanisType pType);
        [OperationContract]
        ReklamBeyanKapanisType SicilBeyanSira(ReklamBeyanKapanisType pType);
        [OperationContract]
        ReklamBeyanKapanisType Kayit(ReklamBeyanKapanisType pType);
        [OperationContract]
        ReklamBeyanKapanisType Iptal(ReklamBeyanKapanisType pType);
        [OperationContract]
        ReklamBeyanKapanisType TahakkukIptal(ReklamBeyanKapanisType pType);
    }
}
