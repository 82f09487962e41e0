/*
 * Declares a WCF contract whose VtOlustur returns a string and whose RaporTemizleme exchanges
 * RaporSifirlamaType.
 */
using System.ServiceModel;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);

        [OperationContract]
        RaporSifirlamaType RaporTemizleme(RaporSifirlamaType pType);
    }
}
