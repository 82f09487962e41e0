/*
 * Exposes two WCF operations in the root Emlak.Lib namespace, each taking and returning
 * EmlakEmekliGirisType.
 */
using System.ServiceModel;

namespace Emlak.Lib
{
    [ServiceContract]
    public interface IEmlakEmekliGirisSV
    {
        [OperationContract]
        EmlakEmekliGirisType SicilOkuKey(EmlakEmekliGirisType pType);

        [OperationContract]
        EmlakEmekliGirisType Kayit(EmlakEmekliGirisType pType);
    }
}
