/*
 * Exposes three WCF operations, each taking and returning EmlakTakbisType, the same type used by
 * IEmlakTakbisV2SV.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakTakbisSV
    {
        [OperationContract]
        EmlakTakbisType SicilOkuKey(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType Guncelleme(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType NumCsbm(EmlakTakbisType pType);
    }
}
