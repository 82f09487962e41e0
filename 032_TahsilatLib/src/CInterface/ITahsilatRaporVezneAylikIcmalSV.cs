/*
 * WCF contract for the monthly desk summary: both operations send and return one
 * VezneAylikIcmalType, passed as pKriter.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Monthly desk summary report.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatRaporVezneAylikIcmalSV
    {
        [OperationContract]
        VezneAylikIcmalType SabitYukleme(VezneAylikIcmalType pKriter);

        [OperationContract]
        VezneAylikIcmalType VezneAylikIcmal(VezneAylikIcmalType pKriter);
    }
}
