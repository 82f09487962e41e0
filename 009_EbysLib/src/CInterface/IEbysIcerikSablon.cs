/*
 * Declares a WCF contract that pairs a command-driven Islem, which returns its parameter's type,
 * with a GridListe query that returns a DataSet.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysIcerikSablon
    {
        [OperationContract]
        EbysIcerikSablonType Islem(string komut, EbysIcerikSablonType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysIcerikSablonType paramIslem);
    }
}
