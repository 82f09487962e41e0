/*
 * WCF contract with one operation, VtOlustur, which takes a VtOlusturType and returns a string.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabani
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
    
}
