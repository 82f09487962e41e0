/*
 * Declares a WCF service contract whose six operations each take and return a
 * KiraBeyanKapanisType, so a caller sends all of its input in one object and reads the results
 * from the object it gets back.
 */
using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Declaration closings: every operation sends and returns a KiraBeyanKapanisType.
    /// </summary>
    [ServiceContract]
    public interface IKiraBeyanKapanisSV
    {
        [OperationContract]
        KiraBeyanKapanisType SabitYukleme(KiraBeyanKapanisType pType);
        [OperationContract]
        KiraBeyanKapanisType BeyanOku(KiraBeyanKapanisType pType);
        [OperationContract]
        KiraBeyanKapanisType SicilOkuKey(KiraBeyanKapanisType pType);
        [OperationContract]
        KiraBeyanKapanisType SicilBeyanSira(KiraBeyanKapanisType pType);
        [OperationContract]
        KiraBeyanKapanisType Kayit(KiraBeyanKapanisType pType);
        [OperationContract]
        KiraBeyanKapanisType Iptal(KiraBeyanKapanisType pType);
    }
}
