using System.ServiceModel;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// Declaration type rights of the module.
    /// </summary>
    [ServiceContract]
    public interface ICtvYetkiSV
    {
        [OperationContract]
        CtvYetiType BeyanTipiOku(CtvYetiType pType);
        [OperationContract]
        CtvYetiType Kayit(CtvYetiType pType);
    }
}
