/*
 * Declares a one-operation service whose request carries only the service request data and whose
 * answer is a string.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace TakbisV2.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }

    public class VtOlusturType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
