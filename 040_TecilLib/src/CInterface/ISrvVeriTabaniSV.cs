/*
 * WCF service contract with a single operation, VtOlustur, returning a string.
 */
using System.ServiceModel;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
