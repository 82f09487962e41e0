/*
 * Declares a WCF contract of two operations that both send and return BvkAboneType.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface ISuAbonBorcSV
    {
        [OperationContract]
        BvkAboneType AboneOkuKey(BvkAboneType pType);

        [OperationContract]
        BvkAboneType AboneBorcDurumuListe(BvkAboneType pType);
    }
}
