/*
 * Declares a WCF service contract of four operations, each taking a DosyaListesiType and returning
 * one, so input and results share a single message type.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkListeDosyaSV
    {
        [OperationContract]
        DosyaListesiType BeyanDoldur(DosyaListesiType gType);

        [OperationContract]
        DosyaListesiType DosyaNoDoldur(DosyaListesiType gType);

        [OperationContract]
        DosyaListesiType BeyanOku(DosyaListesiType pType);

        [OperationContract]
        DosyaListesiType DosyaNoArama(DosyaListesiType gType);

    }
}
