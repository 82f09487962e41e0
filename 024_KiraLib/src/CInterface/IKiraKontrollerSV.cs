using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Checks of the module.
    /// </summary>
    [ServiceContract]
    public interface IKiraKontrollerSV
    {
        [OperationContract]
        KiraKontrollerType Kontrol(KiraKontrollerType pType);
    }
}
