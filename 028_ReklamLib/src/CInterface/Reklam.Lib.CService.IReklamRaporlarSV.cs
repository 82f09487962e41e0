/*
 * WCF contract of 25 operations, grouped by parameter type. Seven take
 * ReklamTahakkukListesiSorguKriteri: SabitYukleme returns a DataSet and six list operations each
 * return a DataTable, which needs a TableName to serialize. VergiKalemiOkuKey returns an
 * SbtVergiKalemiCL from an SbtVergiKalemiType. Every remaining operation returns the same type it
 * receives, including nine on ReklamBeyanListeleriType and three on DosyaNoListesiType.
 */
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using BireyKurum.Lib.CInterface;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamRaporlarSV
    {
        /// <summary>
        /// Takes the criteria type but returns a bare DataSet, so nothing the service writes into
        /// the criteria reaches the caller.
        /// </summary>
        [OperationContract]
        DataSet SabitYukleme(ReklamTahakkukListesiSorguKriteri pType);
        [OperationContract]
        DataTable TahakkukListesi(ReklamTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukIptalListesi(ReklamTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi(ReklamTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahsilatListesi(ReklamTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukBorcListesi(ReklamTahakkukListesiSorguKriteri kriter);
        [OperationContract]
        DataTable BeyanListesi(ReklamTahakkukListesiSorguKriteri kriter);
        /// <summary>
        /// The input and result types differ here, so an input field comes back to the caller only
        /// if the implementation copies it into the SbtVergiKalemiCL.
        /// </summary>
        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType kriter);
        [OperationContract]
        BvkSicilType SicilOkuKey(BvkSicilType kriter);
        [OperationContract]
        DosyaNoListesiType DosyaNoListesi(DosyaNoListesiType pType);
        [OperationContract]
        DosyaNoListesiType SicilNoListesi(DosyaNoListesiType pType);
        /// <summary>
        /// Has the same name and signature as IReklamBorcDurumuSV.Islem, so one public method in a
        /// class implementing both contracts serves both.
        /// </summary>
        [OperationContract]
        SicilType Islem(string komut, SicilType pType);
        [OperationContract]
        DosyaNoListesiType DosyaNoListesiSabitYukleme(DosyaNoListesiType pType);
        [OperationContract]
        ReklamBeyanListeleriType GenelBeyanRaporu(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType BeyanSabitYukleme(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType IlDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType IlceDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType BucakDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType KoyDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType MahalleDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType CaddeSokakDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBeyanListeleriType CsbmDoldur(ReklamBeyanListeleriType pType);
        [OperationContract]
        ReklamBorcType ReklamBorcSorgulama(ReklamBorcType pType);
        [OperationContract] 
        DetayliBeyanListesiType DetayliBeyanSabitYukleme(DetayliBeyanListesiType pType);
        [OperationContract] 
        DetayliBeyanListesiType DetayliBeyanListe(DetayliBeyanListesiType pType);

    }
}
