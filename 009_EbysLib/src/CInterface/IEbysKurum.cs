/*
 * Declares a WCF contract that groups five command-driven operations with DataTable and DataSet
 * queries. Each command-driven operation returns the type of its parameter. Two further operations
 * take and return EbysKurumSikKullanimlaraType. The sibling types each get their own Islem-style
 * operation because WCF does not allow operations in one contract to be overloaded by parameter
 * type.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKurum
    {
        /// <summary>
        /// Islem and IslemKurum have identical signatures. Because they are separate operations,
        /// they have separate action names, and clients choose between them by name.
        /// </summary>
        [OperationContract]
        EbysKurumType Islem(string komut, EbysKurumType paramIslem);
        [OperationContract]
        EbysKurumType IslemKurum(string komut, EbysKurumType paramIslem);
        [OperationContract]
        EbysKurumYerType IslemKurumYer(string komut, EbysKurumYerType paramIslem);
        [OperationContract]
        EbysKurumYerTipiType IslemKurumYerTipi(string komut, EbysKurumYerTipiType paramIslem);
        [OperationContract]
        EbysKurumBirimTipType IslemTip(string komut, EbysKurumBirimTipType paramIslem);
        /// <summary>
        /// This and DetsisNoKurumGetir return DataTables, so the implementation must set a
        /// TableName or WCF cannot serialize them.
        /// </summary>
        [OperationContract]
        DataTable DetsisAdiKurumGetir(EbysKurumType paramIslem);
        [OperationContract]
        DataTable DetsisNoKurumGetir(EbysKurumType paramIslem);
        /// <summary>
        /// Operation names form the default SOAP action, so renaming any operation here breaks
        /// clients generated against the current contract.
        /// </summary>
        [OperationContract]
        DataSet AltKurumListe(EbysKurumType paramIslem);       
        [OperationContract]
        DataSet GridListe(EbysKurumType paramIslem);
        [OperationContract]
        DataSet KurumLogListe(EbysKurumType paramIslem);
        [OperationContract]
        DataSet KurumSikKullaimlariDoldur(EbysKurumType paramIslem);
        [OperationContract]
        DataSet KurumTipiListe(EbysKurumType paramIslem);
        [OperationContract]
        DataSet KurumYerListe(EbysKurumType paramIslem);
        [OperationContract]
        DataSet KurumDetsisListe(EbysKurumType paramIslem);
        [OperationContract]
        EbysKurumSikKullanimlaraType KurumSikKullanimKayit(EbysKurumSikKullanimlaraType paramIslem);
        [OperationContract]
        EbysKurumSikKullanimlaraType KurumSikKullanimIptal(EbysKurumSikKullanimlaraType paramIslem);
    }
}
