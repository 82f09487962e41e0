using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Desk summary report for a date range.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatRaporVezneIcmalSV
    {
        [OperationContract]
        VezneIcmalType SabitYukleme(VezneIcmalType pKriter);

        [OperationContract]
        VezneIcmalType VezneIcmal(VezneIcmalType pKriter);
    }
}
