/*
 * Declares a WCF service contract in which every member carries OperationContract, so each one is
 * a request-reply operation that the service implements and clients call through a proxy. Two
 * shapes appear. The earlier operations take a criteria object and return a DataTable. The later
 * ones send and return the same message type, so the caller puts its input in one instance and
 * reads the results from the returned one. The contract itself sets no order among the calls.
 */
using System.Data;
using System.ServiceModel;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkRaporlarSV
    {
        /// <summary>
        /// The results come back as an untyped DataTable, so the column names and types form an
        /// implicit agreement with the implementation; renaming a column breaks any client that
        /// reads it by name.
        /// </summary>
        [OperationContract]
        DataTable TahakkukListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukIptalListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukTahsilatBakiyeListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukTahsilatBakiyeGecikmeListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukaBagliTahsilatListesi(TahakkukListesiSorguKriteri kriter);
		
		/// <summary>
		/// Unlike the reports around it, this one takes a SicilThkTahsBakType instead of
		/// TahakkukListesiSorguKriteri. SabitYuklemeSicilThkTahsBak exchanges the same type.
		/// </summary>
		[OperationContract]
        DataTable SicilThkTahsBakListesi(SicilThkTahsBakType kriter);

        [OperationContract]
        DataTable TahsilatListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahsilatIadeListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable TahakkukBorcListesi(TahakkukListesiSorguKriteri kriter);

        [OperationContract]
        DataTable SicilAraligi(TahakkukListesiSorguKriteri kriter);

        /// <summary>
        /// Over WCF the argument is serialized to the service, so anything the service sets on
        /// pType reaches the caller only through the returned DosyaNoListesiType, never through the
        /// caller's own instance.
        /// </summary>
        [OperationContract]
        DosyaNoListesiType MaksDosyaNo(DosyaNoListesiType pType);

        [OperationContract]
        DosyaNoListesiType DosyaNoListesi(DosyaNoListesiType pType);

        [OperationContract]
        DosyaNoListesiType DosyaNoListesiSabitYukleme(DosyaNoListesiType pType);

        /// <summary>
        /// Returns a single count as a long instead of a table, using the same criteria type as
        /// most of the list reports.
        /// </summary>
        [OperationContract]
        long SicilAdet(TahakkukListesiSorguKriteri kriter);

        /// <summary>
        /// The only DataTable report here that takes a BvkSicilSorguKriteri.
        /// </summary>
        [OperationContract]
        DataTable SicilListesi(BvkSicilSorguKriteri kriter);

        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType kriter);

        [OperationContract]
        BvkSicilType SicilOkuKey(BvkSicilType kriter);

		/// <summary>
		/// SgkListesi and SabitYuklemeSgk share SgkListesiType, as do FaaliyetRaporu and
		/// SabitYuklemeFaaliyet below, so a field added to a shared type is visible to both
		/// operations of its pair.
		/// </summary>
		[OperationContract]
        SgkListesiType SgkListesi(SgkListesiType gType);

		[OperationContract]
		SgkListesiType SabitYuklemeSgk(SgkListesiType gType);
		
        [OperationContract]
        FaaliyetRaporuType FaaliyetRaporu(FaaliyetRaporuType gType);

        [OperationContract]
        FaaliyetRaporuType SabitYuklemeFaaliyet(FaaliyetRaporuType gType);

        [OperationContract]
        SmsListesiType SmsListesi(SmsListesiType gType);

        [OperationContract]
        SmsGonderilerListesiType SmsGonderilerListesi(SmsGonderilerListesiType gType);

        [OperationContract]
        SmsGonderilerListesiType SmsKontrolListesi(SmsGonderilerListesiType gType);

        [OperationContract]
        BvkSmsGonderimType SmsKontrol(BvkSmsGonderimType pType);

        [OperationContract]
        ZamanAsimiType ZamanAsimiListesi(ZamanAsimiType gType);

        [OperationContract]
        ZamanAsimiType ZamanAsimiIslem(ZamanAsimiType pType);

        /// <summary>
        /// Five operations exchange SicilahsilatDurumuType. WCF does not allow two operations with
        /// the same name in one contract, so a new variant needs its own method name or an explicit
        /// OperationContract Name, not an overload.
        /// </summary>
        [OperationContract]
        SicilahsilatDurumuType SicilTahsilatDurumuSabitYukleme(SicilahsilatDurumuType pType);

        [OperationContract]
        SicilahsilatDurumuType SicilTahsilatDurumuIslem(SicilahsilatDurumuType pType);

        [OperationContract]
        SicilahsilatDurumuType SicilTahsilatDurumuListe(SicilahsilatDurumuType pType);

        [OperationContract]
        SicilahsilatDurumuType SicilTahsilatOmisDurumuListe(SicilahsilatDurumuType pType);

        [OperationContract]
        SicilahsilatDurumuType AboneTahsilatDurumuListe(SicilahsilatDurumuType pType);

        [OperationContract]
        SicilBeyanListesiType SicilBeyanListesi(SicilBeyanListesiType gType);

        [OperationContract]
        BvkBeyanListesiType BvkBeyanListesi(BvkBeyanListesiType gType);

        [OperationContract]
        BeyanKapanisListesiType KapanisSabitYukleme(BeyanKapanisListesiType pType);

        [OperationContract]
        BeyanKapanisListesiType KapanisRapor(BeyanKapanisListesiType pType);
		
		[OperationContract]
        SicilThkTahsBakType SabitYuklemeSicilThkTahsBak(SicilThkTahsBakType gType);
		
		/// <summary>
		/// The six operations from here to the end all send and return LogListesiType.
		/// </summary>
		[OperationContract]
        LogListesiType LogListesi(LogListesiType pType);

        [OperationContract]
        LogListesiType LogSabitYukleme(LogListesiType pType);

        [OperationContract]
        LogListesiType BeyanLogBolumTipiOku(LogListesiType pType);

        [OperationContract]
        LogListesiType BeyanLogBeyanTipiOku(LogListesiType pType);

        [OperationContract]
        LogListesiType BeyanLogBeyanSiraOku(LogListesiType pType);

        [OperationContract]
        LogListesiType BeyanLogListesi(LogListesiType pType);
    }
}
