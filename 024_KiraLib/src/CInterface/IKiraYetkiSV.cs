using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Declaration type rights of the module.
    /// </summary>
    [ServiceContract]
    public interface IKiraYetkiSV
    {
        [OperationContract]
        KiraYetiType BeyanTipiOku(KiraYetiType pType);
        [OperationContract]
        KiraYetiType Kayit(KiraYetiType pType);
    }
}
