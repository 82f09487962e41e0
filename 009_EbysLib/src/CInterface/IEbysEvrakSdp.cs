/*
 * Declares a WCF contract with a single operation that takes a command string and returns the type
 * of object it receives.
 */
using System.ServiceModel;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysEvrakSdp
    {
        [OperationContract]
        EbysEvrakSdpType Islem(string komut, EbysEvrakSdpType paramIslem);
    }
}
