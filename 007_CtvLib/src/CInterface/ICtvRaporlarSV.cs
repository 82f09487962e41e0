/*
 * Declares the WCF contract for the module's reports. Six list operations share one criteria type,
 * CtvTahakkukListesiSorguKriteri, and return a DataTable. The remaining operations send and return
 * a request type (SicilType, DosyaNoListesiType, BeyanListeleriType, RaporType), so their results
 * come back in the returned instance.
 */
using System.Data;
using System.ServiceModel;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// Reports and lists of the module: accrual, collection and declaration lists, file number
    /// lists and checks.
    /// </summary>
    [ServiceContract]
    public interface ICtvRaporlarSV
    {
        [OperationContract]
        SicilType Islem(string komut, SicilType pType);
        /// <summary>
        /// A DataTable can only cross WCF if it has a TableName, because it cannot be serialized
        /// without one; an empty table still serializes, with no rows.
        /// </summary>
        [OperationContract]
        DataTable TahakkukListesi(CtvTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukIptalListesi(CtvTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi(CtvTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahsilatListesi(CtvTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukBorcListesi(CtvTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable BeyanListesi(CtvTahakkukListesiSorguKriteri kriter);
        /// <summary>
        /// VergiKalemiOkuKey takes an SbtVergiKalemiType but returns an SbtVergiKalemiCL, while
        /// every other operation here returns either the type it receives or a DataTable.
        /// </summary>
        [OperationContract]
        SicilType SicilOkuKey(SicilType ParamType);
        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType);
        [OperationContract]
        DosyaNoListesiType DosyaNoListesi(DosyaNoListesiType pType);
        [OperationContract]
        DosyaNoListesiType DosyaNoListesiSabitYukleme(DosyaNoListesiType pType);
        [OperationContract]
        BeyanListeleriType BeyanDurumuListesi(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType GrupDereceTahakkukListesi(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType GenelBeyanListesi(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType SabitYukleme(BeyanListeleriType pType);
        /// <summary>
        /// The five Doldur operations, Il through Mahalle, use BeyanListeleriType both for the
        /// request and for the reply.
        /// </summary>
        [OperationContract]
        BeyanListeleriType IlDoldur(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType IlceDoldur(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType BucakDoldur(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType KoyDoldur(BeyanListeleriType pType);
        [OperationContract]
        BeyanListeleriType MahalleDoldur(BeyanListeleriType pType);
        [OperationContract]
        RaporType SicilOku(RaporType pType);
        [OperationContract]
        RaporType EmlakBeyaniOlmayanlarListesi(RaporType pType);
        [OperationContract]
        RaporType CtvKontroller(RaporType pType);
    }
}
