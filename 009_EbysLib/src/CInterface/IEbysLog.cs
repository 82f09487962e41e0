/*
 * Declares a WCF contract with one operation that takes a command string and returns the type of
 * object it receives.
 */
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysLog
    {
        [OperationContract]
        EbysLogType Islem(string komut, EbysLogType paramIslem);
    }
}
