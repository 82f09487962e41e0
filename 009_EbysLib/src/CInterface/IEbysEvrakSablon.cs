/*
 * Declares a WCF contract with a command-driven Islem that returns its parameter's type, and a
 * GridListe query that answers with a DataSet.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysEvrakSablon
    {
        [OperationContract]
        EbysEvrakSablonType Islem(string komut, EbysEvrakSablonType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysEvrakSablonType paramIslem);
    }
}
