/*
 * Declares a WCF contract with one operation that takes a VtOlusturType and returns a string.
 */
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabani
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
