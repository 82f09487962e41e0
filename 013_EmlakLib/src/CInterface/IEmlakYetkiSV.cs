/*
 * Exposes two WCF operations, both taking and returning EmlakYetiType.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakYetkiSV
    {
        [OperationContract]
        EmlakYetiType BeyanTipiOku(EmlakYetiType pType);


        [OperationContract]
        EmlakYetiType Kayit(EmlakYetiType pType);
    }
}
