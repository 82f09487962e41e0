/*
 * Declares a WCF contract with command-driven operations and DataSet queries for a header type and
 * for its detail type. Each detail operation mirrors a header one.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysImzaRotasi
    {
        [OperationContract]
        EbysImzaRotasiType Islem(string komut, EbysImzaRotasiType paramIslem);

        /// <summary>
        /// Has its own name apart from Islem because WCF rejects two operations with the same name
        /// in one contract.
        /// </summary>
        [OperationContract]
        EbysImzaRotasiDetayType IslemDetay(string komut, EbysImzaRotasiDetayType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysImzaRotasiType paramIslem);

        [OperationContract]
        DataSet GridDetayListe(EbysImzaRotasiDetayType paramIslem);
    }
}
