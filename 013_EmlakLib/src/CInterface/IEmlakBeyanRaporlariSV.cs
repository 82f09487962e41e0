/*
 * Exposes WCF operations that mostly take and return EmlakBeyanRaporlariType. Islem differs on
 * both sides: it takes a command string with a SicilType and returns SicilType. AdaPaftaListesi
 * accepts RaporAdaPaftaType but answers with EmlakBeyanRaporlariType.
 */
using System.ServiceModel;
using Emlak.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakBeyanRaporlariSV
    {
        /// <summary>
        /// The string travels as its own message part beside the carrier; the values it accepts are
        /// set by the implementation, not by this contract.
        /// </summary>
        [OperationContract]
        SicilType Islem(string komut, SicilType pType);

        [OperationContract]
        EmlakBeyanRaporlariType BeyanBildirimi(EmlakBeyanRaporlariType pType);

        [OperationContract]
        EmlakBeyanRaporlariType BildirimDokumu(EmlakBeyanRaporlariType pType);
        
        [OperationContract]
        EmlakBeyanRaporlariType Raporlar(EmlakBeyanRaporlariType pType);
        
        [OperationContract]
        EmlakBeyanRaporlariType TapuIcinRayicBedelDokumu(EmlakBeyanRaporlariType pType); 

        [OperationContract]
        EmlakBeyanRaporlariType SabitYukleme(EmlakBeyanRaporlariType pType);

        [OperationContract]
        EmlakBeyanRaporlariType SicilOkuKey(EmlakBeyanRaporlariType pType);

        /// <summary>
        /// Unlike the same-named operation in other contracts here, this one returns
        /// EmlakBeyanRaporlariType rather than RaporAdaPaftaType.
        /// </summary>
        [OperationContract]
        EmlakBeyanRaporlariType AdaPaftaListesi(RaporAdaPaftaType paramIslem);

        [OperationContract]
        EmlakBeyanRaporlariType KurumRaporOku(EmlakBeyanRaporlariType pType);

        [OperationContract]
        EmlakBeyanRaporlariType KurumRaporYaz(EmlakBeyanRaporlariType pType);

        [OperationContract]
        EmlakBeyanRaporlariType ResenTahriyat(EmlakBeyanRaporlariType pType);
    }
}
