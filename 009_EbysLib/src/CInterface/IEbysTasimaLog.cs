/*
 * Declares a WCF contract with a command-driven Islem and a GridListe DataSet query for
 * EbysTasimaLogType.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysTasimaLog
    {
        [OperationContract]
        EbysTasimaLogType Islem(string komut, EbysTasimaLogType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysTasimaLogType paramIslem);
    }
}
