/*
 * Declares a WCF contract with a command-driven Islem that returns its parameter's type and a
 * GridListe query that returns a DataSet.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKurumDagitimSablon
    {
        [OperationContract]
        EbysKurumDagitimSablonType Islem(string komut, EbysKurumDagitimSablonType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysKurumDagitimSablonType paramIslem);
    }
}
