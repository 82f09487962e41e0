/*
 * WCF service contract for device clients in which most operations take a request type ending in G
 * and return the matching type ending in C. The exception is PazarYerleriDoldur, which takes and
 * returns one ECihazPazarYeriTahsilatType. It declares the same fifteen operations, with the same
 * signatures, as IEMobilCihazSV, so a change to one contract has to be mirrored in the other.
 */
using System.ServiceModel;
using BireyKurum.Lib.EMobil.Type;
using GenThk.Lib.EMobil.Type;
using SabitTanitimlar.Lib.EMobil.Type;
using Tahsilat.Lib.EMobil.Type;

namespace Tahsilat.Lib.CInterface
{
    [ServiceContract]
    public interface IECihazSV
    {
        [OperationContract]
        EMobilSabitTanitimlarBolgeListeCType BolgeList(EMobilSabitTanitimlarBolgeListeGType pType);

        /// <summary>
        /// Uses the same request and reply types as SicilBorcOku and TahsilatYap in
        /// IEMobilTahsilatSV.
        /// </summary>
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
        /// TahsilatRaporOzet and TahsilatRaporDetay share both request and reply types, so only the
        /// operation called tells the summary and detail reports apart.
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
        /// Takes the same ECihazPazarYeriTahsilatType that PazarYerleriDoldur returns, but answers
        /// with a separate ECihazKDBorcOkuCType.
        /// </summary>
        [OperationContract]
        ECihazKDBorcOkuCType PazarYeriBorcOku(ECihazPazarYeriTahsilatType pType);
    }
}
