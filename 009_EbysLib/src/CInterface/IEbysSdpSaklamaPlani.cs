/*
 * Declares a WCF contract with a command-driven Islem that returns its parameter's type and a
 * GridListe DataSet query for that type.
 */
using System.Data;
using System.ServiceModel;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysSdpSaklamaPlani
    {
        [OperationContract]
        EbysSdpSaklamaPlaniType Islem(string komut, EbysSdpSaklamaPlaniType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysSdpSaklamaPlaniType paramIslem);
    }
}
