/*
 * Exposes WCF reporting operations with three result shapes. Seven list operations take
 * EmlakTahakkukListesiSorguKriteri and return a bare DataTable, while OzetBeyanListesi and Islem
 * return the criteria type itself. The rest take and return GenelBeyanListesiType, AnalizType,
 * MuafiyetRaporType or DosyaNoListesiEType. Two operations reuse types from the SabitTanitimlar
 * and BireyKurum libraries.
 */
using System.ServiceModel;
using System.Data;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakRaporlarSV
    {
        /// <summary>
        /// A DataTable returned over WCF must have a TableName set or serialization fails, so every
        /// implementation returning one has to name its table.
        /// </summary>
        [OperationContract]
        DataTable TahakkukListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukIptalListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahsilatListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukBorcListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable BeyanListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable RapInsaatMaliyet(EmlakTahakkukListesiSorguKriteri kriter);

        /// <summary>
        /// Takes SbtVergiKalemiType but returns SbtVergiKalemiCL, so the caller receives that
        /// object rather than its argument back.
        /// </summary>
        [OperationContract]
        SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemiOkuKey(SabitTanitimlar.Lib.CInterface.SbtVergiKalemiType kriter);

        /// <summary>
        /// The same-named operation in other contracts returns an Emlak carrier; this one takes and
        /// returns the BireyKurum type.
        /// </summary>
        [OperationContract]
        BireyKurum.Lib.CInterface.BvkSicilType SicilOkuKey(BireyKurum.Lib.CInterface.BvkSicilType kriter);

        /// <summary>
        /// Returns the criteria object itself, so any result must be held in its fields instead of
        /// a DataTable.
        /// </summary>
        [OperationContract]
        EmlakTahakkukListesiSorguKriteri OzetBeyanListesi(EmlakTahakkukListesiSorguKriteri kriter);

        [OperationContract]
        EmlakTahakkukListesiSorguKriteri Islem(EmlakTahakkukListesiSorguKriteri pType);

        [OperationContract]
        GenelBeyanListesiType GenelBeyanListesi(GenelBeyanListesiType pType);

        [OperationContract]
        GenelBeyanListesiType KullanimAlaniKeyDown(GenelBeyanListesiType pType);

        [OperationContract]
        GenelBeyanListesiType InsaatSinifiKeyDown(GenelBeyanListesiType pType);

        [OperationContract]
        GenelBeyanListesiType InsaatTuruKeyDown(GenelBeyanListesiType pType);

        [OperationContract]
        GenelBeyanListesiType AraziTipiKeyDown(GenelBeyanListesiType pType);

        [OperationContract]
        GenelBeyanListesiType SabitYukleme(GenelBeyanListesiType pType);

        [OperationContract]
        AnalizType EmlakKontrol(AnalizType pType);

        [OperationContract]
        AnalizType BeyanAnaliz(AnalizType pType);

        [OperationContract]
        AnalizType YeniBeyanAnalizi(AnalizType pType);

        [OperationContract]
        AnalizType AnalizSabitYukleme(AnalizType pType);

        [OperationContract]
        MuafiyetRaporType MuafiyetSabitYukleme(MuafiyetRaporType pType);

        [OperationContract]
        MuafiyetRaporType MuafiyetListesi(MuafiyetRaporType pType);

        [OperationContract]
        DosyaNoListesiEType DosyaNoListesi(DosyaNoListesiEType pType); 

        [OperationContract]
        DosyaNoListesiEType DosyaNoListesiSabitYukleme(DosyaNoListesiEType pType); 

        [OperationContract]
        AnalizType SicilArama(AnalizType pType);

        [OperationContract]
        AnalizType VezneArama(AnalizType pType);

        [OperationContract]
        AnalizType KulturVarliklariAnalizi(AnalizType pType);

        [OperationContract]
        AnalizType TapuBilgisiHAzirlam(AnalizType pType);
    }
}
