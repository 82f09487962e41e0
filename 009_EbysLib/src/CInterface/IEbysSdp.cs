/*
 * Declares a WCF contract with five operations: a command-driven Islem, a GridListe DataSet query,
 * a check that returns a long, a query taking EbysSdpSaklamaPlaniType, and a DataTable query.
 */
using System.Data;
using System.ServiceModel;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysSdp
    {
        [OperationContract]
        EbysSdpType Islem(string komut, EbysSdpType paramIslem);       

        [OperationContract]
        DataSet GridListe(EbysSdpType paramIslem);

        [OperationContract]
        long SdpKayitKontol(EbysSdpType paramIslem);

        [OperationContract]
        DataSet SaklamaPlaniGetir(EbysSdpSaklamaPlaniType paramIslem);

        /// <summary>
        /// Because this returns a DataTable, its TableName must be set for WCF to serialize it.
        /// </summary>
        [OperationContract]
        DataTable TasinacakEvraklariDoldur(EbysSdpType paramIslem);
    }
}
