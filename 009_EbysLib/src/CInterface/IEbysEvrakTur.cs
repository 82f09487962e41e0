/*
 * Declares a WCF contract with a command-driven Islem, a raw byte upload and two DataSet queries.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysEvrakTur
    {
        [OperationContract]
        EbysEvrakTurType Islem(string komut, EbysEvrakTurType paramIslem);

        /// <summary>
        /// IsOneWay is not set, so the caller still waits for a reply and receives any fault. The
        /// array must also fit the binding's message size quota.
        /// </summary>
        [OperationContract]
        void Dosya(byte[] paramIslem);

        [OperationContract]
        DataSet GridListe(EbysEvrakTurType paramIslem);

        [OperationContract]
        DataSet EvrakTurLogListe(EbysEvrakTurType paramIslem);
    }
}
