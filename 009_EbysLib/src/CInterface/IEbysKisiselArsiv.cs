/*
 * Declares a WCF contract with a command-driven Islem, two DataSet queries and one DataTable
 * query, all taking the same parameter type.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKisiselArsiv
    {
        [OperationContract]
        EbysKisiselArsivType Islem(string komut, EbysKisiselArsivType paramIslem);

        [OperationContract]
        DataSet FizikiKisiselArsivDoldur(EbysKisiselArsivType paramIslem);

        [OperationContract]
        DataSet KisiselArsivLogListe(EbysKisiselArsivType paramIslem);

        /// <summary>
        /// WCF can serialize a returned DataTable only if its TableName is set, so the
        /// implementation must name the table.
        /// </summary>
        [OperationContract]
        DataTable KlasorDoldur(EbysKisiselArsivType paramIslem);
    }
}
