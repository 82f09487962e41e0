/*
 * WCF service contract for mobile collection that pairs each G-suffixed request type with a
 * C-suffixed reply. Debt reading, payment, bank messages and verification, cancellation, reports
 * and receipts are each a separate operation.
 */
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.ServiceModel;
using BireyKurum.Lib.EMobil.Type;
using Tahsilat.Lib.EMobil.Type;

namespace Tahsilat.Lib.CInterface
{
    [ServiceContract]
    public interface IEMobilTahsilatSV
    {
       /// <summary>
       /// Same signature as SicilBorcOku in IECihazSV and IEMobilCihazSV, so all three contracts
       /// share the request and reply shapes.
       /// </summary>
       [OperationContract]
        EMobilTahsilatBorcOkuCType SicilBorcOku(EMobilTahsilatBorcOkuGType pType);

       [OperationContract]
       EMobilTahsilatYapCType TahsilatYap(EMobilTahsilatYapGType pType);

       [OperationContract]
       EMobilBankaTahsilatMesajCType BankaTahsilatMesaj(EMobilBankaTahsilatMesajGType pType);

       [OperationContract]
       EMobilTahsilatIptalCType TahsilatIptal(EMobilTahsilatIptalGType pType);

       /// <summary>
       /// TahsilatRaporOzet and TahsilatRaporDetay share request and reply types; only the
       /// operation called differs.
       /// </summary>
       [OperationContract]
       EMobilTahsilatRaporCType TahsilatRaporOzet(EMobilTahsilatRaporGType pType);

       [OperationContract]
       EMobilTahsilatRaporCType TahsilatRaporDetay(EMobilTahsilatRaporGType pType);

       [OperationContract]
       EMobilSicilTahsilatMakbuzCType SicilTahsilatMakbuz(EMobilSicilTahsilatMakbuzGType pType);

       [OperationContract]
       EMobilBankaDogrulamaCType BankaDogrulama(EMobilBankaDogrulamaGType pType);
        

    }
}
