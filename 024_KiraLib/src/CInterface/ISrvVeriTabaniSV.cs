using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Creates the module's database objects and returns the outcome as text.
    /// </summary>
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
