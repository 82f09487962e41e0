/*
 * WCF contract with a single desk monitoring operation, which sends and returns one VezneIzleType.
 */
using System;
using System.ServiceModel;

namespace Tahsilat.Lib.CInterface
{
    /// <summary>
    /// Desk monitoring report.
    /// </summary>
    [ServiceContract]
    public interface ITahsilatRaporVezneIzlemeSV
    {
        [OperationContract]
        VezneIzleType VezneIzleme(VezneIzleType pKriter);
    }
}
