using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Log of the module.
    /// </summary>
    [ServiceContract]
    public interface IKiraLogSV
    {
        [OperationContract]
        KiraLogType KiraBilgileriDoldur(KiraLogType pType);
    }
}
