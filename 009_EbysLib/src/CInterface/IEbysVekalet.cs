/*
 * Declares a WCF contract with a command-driven Islem and two DataSet queries, GridListe and
 * VekaletLogListe, for EbysVekaletType.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysVekalet
    {
        [OperationContract]
        EbysVekaletType Islem(string komut, EbysVekaletType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysVekaletType paramIslem);

        [OperationContract]
        DataSet VekaletLogListe(EbysVekaletType paramIslem);
    }
}
