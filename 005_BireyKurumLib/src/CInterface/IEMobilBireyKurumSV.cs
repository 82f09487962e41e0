/*
 * Declares a WCF contract of five operations. Unlike the other contracts here, each takes its own
 * input type ending in GType and returns a matching type ending in CType, so the request and reply
 * shapes can change independently.
 */
using System.ServiceModel;
using BireyKurum.Lib.EMobil.Type;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IEMobilBireyKurumSV
    {
        [OperationContract]
        EMobilBireyKurumSicilOkuCType SicilOku(EMobilBireyKurumSicilOkuGType pType);

        [OperationContract]
        EMobilBireyKurumSicilAramaCType SicilArama(EMobilBireyKurumSicilAramaGType pType);
        
        [OperationContract]
        EMobilBireyKurumBeyanListCType BeyanList(EMobilBireyKurumBeyanListGType pType);

        [OperationContract]
        EMobilBireyKurumTahakkukListCType TahakkukList(EMobilBireyKurumTahakkukListGType pType);

        [OperationContract]
        EMobilBireyKurumTahsilatListCType TahsilatList(EMobilBireyKurumTahsilatListGType pType);
    }
}
