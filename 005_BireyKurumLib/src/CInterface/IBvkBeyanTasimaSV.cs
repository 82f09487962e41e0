/*
 * Declares a WCF service contract of five operations, each taking a BvkBeyanTasimaType and
 * returning one, so input and results share one message type.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkBeyanTasimaSV
    {
        [OperationContract]
        BvkBeyanTasimaType SabitYukleme(BvkBeyanTasimaType pType);

        [OperationContract]
        BvkBeyanTasimaType BeyanOku(BvkBeyanTasimaType pType);

        [OperationContract]
        BvkBeyanTasimaType SicilOku(BvkBeyanTasimaType pType);

        [OperationContract]
        BvkBeyanTasimaType AdresNoOku(BvkBeyanTasimaType pType);

        [OperationContract]
        BvkBeyanTasimaType BeyanTasima(BvkBeyanTasimaType pType);
    }
}
