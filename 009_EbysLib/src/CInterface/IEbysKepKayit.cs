/*
 * Declares a WCF contract with a command-driven Islem and a KepKontrol query that returns a
 * DataSet.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKepKayit
    {
        [OperationContract]
        EbysKepKayitType Islem(string komut, EbysKepKayitType paramIslem);

        [OperationContract]
        DataSet KepKontrol(EbysKepKayitType paramIslem);
    }
}
