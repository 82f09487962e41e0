/*
 * Exposes two WCF operations, each taking and returning EmlakCsbmAdaParselType, so results come
 * back only through the returned instance.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakCsbmAdaParselSV
    {
        
        [OperationContract]
        EmlakCsbmAdaParselType Kayit(EmlakCsbmAdaParselType pType);

    
        [OperationContract]
        EmlakCsbmAdaParselType ListeTable(EmlakCsbmAdaParselType pType);
    }
}
