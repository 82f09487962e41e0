/*
 * Declares a WCF contract with a command-driven Islem and a GridListe DataSet query for the same
 * parameter type.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKurumTip
    {
        [OperationContract]
        EbysKurumTipType Islem(string komut, EbysKurumTipType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysKurumTipType paramIslem);
    }
}
