/*
 * Declares a WCF contract with a command-driven Islem, a raw byte upload and two DataSet queries.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysUnvan
    {
        [OperationContract]
        EbysUnvanType Islem(string komut, EbysUnvanType paramIslem);
        /// <summary>
        /// This is a request-reply operation despite returning void, so the caller waits and
        /// receives faults. The payload size is bounded by the binding's quota.
        /// </summary>
        [OperationContract]
        void Dosya(byte[] paramIslem);
        [OperationContract]
        DataSet GridListe(EbysUnvanType paramIslem);
        [OperationContract]
        DataSet UnvanLogListe(EbysUnvanType paramIslem);
    }
}
