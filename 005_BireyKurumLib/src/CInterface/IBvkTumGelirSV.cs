/*
 * Declares a WCF contract of two operations that both send and return TumGelirType.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTumGelirSV
    {
        [OperationContract]
        TumGelirType SicilOku(TumGelirType pType);

        [OperationContract]
        TumGelirType AcilisBilgileriDoldur(TumGelirType pType);
    }
}
