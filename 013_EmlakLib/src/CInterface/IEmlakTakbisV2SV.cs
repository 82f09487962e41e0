/*
 * Exposes WCF operations on the same EmlakTakbisType as IEmlakTakbisSV. It repeats that contract's
 * three operations and adds SabitYukleme, Guncelleme1 and Iptal, so one class could serve both
 * contracts.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakTakbisV2SV
    {
        [OperationContract]
        EmlakTakbisType SabitYukleme(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType SicilOkuKey(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType Guncelleme(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType Guncelleme1(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType NumCsbm(EmlakTakbisType pType);

        [OperationContract]
        EmlakTakbisType Iptal(EmlakTakbisType pType);
    }
}
