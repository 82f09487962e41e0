/*
 * Exposes a single WCF operation that takes and returns EmlakLogType.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakLogSV
    {
        [OperationContract]
        EmlakLogType EmlakBilgileriDoldur(EmlakLogType pType);
     }
}
