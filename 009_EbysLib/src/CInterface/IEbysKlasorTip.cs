/*
 * Declares a WCF contract with a command-driven Islem, a GridListe DataSet query and a
 * parameterless operation that returns a string.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKlasorTip
    {
        [OperationContract]
        EbysKlasorTipType Islem(string komut, EbysKlasorTipType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysKlasorTipType paramIslem);

        [OperationContract]
        string Deneme();
    }
}
