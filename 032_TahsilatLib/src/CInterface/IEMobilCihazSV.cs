/*
 * WCF service contract whose fifteen operations match IECihazSV name for name and type for type,
 * so the two must change together. Each operation exchanges a request type from the EMobil.Type
 * namespaces for a reply type, with G and C suffixes pairing them. PazarYerleriDoldur takes and
 * returns one ECihazPazarYeriTahsilatType.
 */
using System.ServiceModel;
using BireyKurum.Lib.EMobil.Type;
using GenThk.Lib.EMobil.Type;
using SabitTanitimlar.Lib.EMobil.Type;
using Tahsilat.Lib.EMobil.Type;

namespace Tahsilat.Lib.CInterface
{
    [ServiceContract]
    public interface IEMobilCihazSV
    {
        [OperationContract]
        EMobilSabitTanitimlarBolgeListeCType BolgeList(EMobilSabitTanitimlarBolgeListeGType pType);

        [OperationContract]
        EMobilTahsilatBorcOkuCType SicilBorcOku(EMobilTahsilatBorcOkuGType pType);

        [OperationContract]
        EMobilTahsilatYapCType TahsilatYap(EMobilTahsilatYapGType pType);

        [OperationContract]
        ECihazGenThIsgaliyeThkThsCType IsgaliyeThkThs(ECihazGenThIsgaliyeThkThsGType pType);

        [OperationContract]
        ECihazGenThSahaIsgaliyeThkThsCType SahaIsgaliyeThkThs(ECihazGenThSahaIsgaliyeThkThsGType pType);

        [OperationContract]
        ECihazGenThkHayvanPazariThkThsCType HayvanPazariThkThs(ECihazGenThkHayvanPazariThkThsGType pType);

        [OperationContract]
        EMobilBireyKurumSicilOkuCType SicilOku(EMobilBireyKurumSicilOkuGType pType);

        [OperationContract]
        EMobilGenThkVergiFiyatListeCType VergiKalemiFiyatlari(EMobilGenThkVergiFiyatListeGType pType);

        [OperationContract]
        ECihazKulaniciCType KulaniciOku(ECihazKulaniciGType pType);

        [OperationContract]
        ECihazTahakkukRaporCType TahakkukRaporOzet(ECihazTahakkukRaporGType pType);

        /// <summary>
        /// The summary and detail report operations use identical signatures, so the operation name
        /// alone selects which report is built.
        /// </summary>
        [OperationContract]
        EMobilTahsilatRaporCType TahsilatRaporOzet(EMobilTahsilatRaporGType pType);

        [OperationContract]
        EMobilTahsilatRaporCType TahsilatRaporDetay(EMobilTahsilatRaporGType pType);

        [OperationContract]
        ECihazPazarYeriTahsilatType PazarYerleriDoldur(ECihazPazarYeriTahsilatType pType);

        [OperationContract]
        ECihazPazarGrupTahsilatCType PazarYerGrubuDoldur(ECihazPazarGrupTahsilatGType pType);

        /// <summary>
        /// Its input type is the one PazarYerleriDoldur both takes and returns, while the reply is
        /// a dedicated ECihazKDBorcOkuCType.
        /// </summary>
        [OperationContract]
        ECihazKDBorcOkuCType PazarYeriBorcOku(ECihazPazarYeriTahsilatType pType);
    }
}
