/*
 * Declares a WCF contract with KayitSil and KayitOku, both taking and returning
 * KurumRaporuSilmeType.
 */
using System.ServiceModel;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface ITebligatKurumRaporuSilmeSV
    {

        [OperationContract]
        KurumRaporuSilmeType KayitSil(KurumRaporuSilmeType pType);
        [OperationContract]
        KurumRaporuSilmeType KayitOku(KurumRaporuSilmeType pType);
    }
}
