/*
 * WCF contract for the daily desk summary: both operations send and return one
 * VezneGunlukIcmalType, passed as pKriter.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Daily desk summary report.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatRaporVezneGunlukIcmalSV
    {
        [OperationContract]
        VezneGunlukIcmalType SabitYukleme(VezneGunlukIcmalType pKriter);

        [OperationContract]
        VezneGunlukIcmalType VezneGunlukIcmal(VezneGunlukIcmalType pKriter);
    }
}
