/*
 * WCF contract with one operation, VtOlustur, which takes a VtOlusturType and returns a string.
 */
using System.ServiceModel;
using Emanet.Lib.CInterface;

namespace Emanet.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
