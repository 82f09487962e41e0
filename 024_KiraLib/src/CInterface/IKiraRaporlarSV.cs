/*
 * WCF contract for the rent reports. The six list operations share one
 * KiraTahakkukListesiSorguKriteri and return a bare DataTable. WCF can only serialize such a table
 * when the implementation gives it a non-empty TableName. The remaining operations use
 * BvkSicilType, the SbtVergiKalemi types or MenkulRaporlariType instead of a module-wide request
 * type.
 */
using System.ServiceModel;
using System.Data;
using BireyKurum.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Reports and lists of the module.
    /// </summary>
    [ServiceContract]
    public interface IKiraRaporlarSV
    {
        [OperationContract]
        DataTable TahakkukListesi(KiraTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukIptalListesi(KiraTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi(KiraTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahsilatListesi(KiraTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukBorcListesi(KiraTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable BeyanListesi(KiraTahakkukListesiSorguKriteri kriter);
        /// <summary>
        /// Takes and returns a BvkSicilType from BireyKurum.Lib.CInterface rather than a type of
        /// this module.
        /// </summary>
        [OperationContract]
        BvkSicilType SicilOkuKey(BvkSicilType ParamType);
        /// <summary>
        /// Request and reply types differ here: an SbtVergiKalemiType goes in and an
        /// SbtVergiKalemiCL comes back.
        /// </summary>
        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType);
        [OperationContract]
        MenkulRaporlariType MenkulSabitYukleme(MenkulRaporlariType pType);
        [OperationContract]
        MenkulRaporlariType MenkulGrupOkuKey(MenkulRaporlariType pType);
        [OperationContract]
        MenkulRaporlariType MenkulOkuKey(MenkulRaporlariType pType);
        [OperationContract]
        MenkulRaporlariType MenkulRapor(MenkulRaporlariType pType);
        [OperationContract]
        MenkulRaporlariType GayriMenkulRapor(MenkulRaporlariType pType);
    }
}
