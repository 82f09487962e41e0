/*
 * Declares a WCF contract with two operations that exchange BvkSicilPlakaType; Islem also takes a
 * string komut next to the data.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSicilPlakaSV
    {
        [OperationContract]
        BvkSicilPlakaType Islem(string komut, BvkSicilPlakaType pType);

        [OperationContract]
        BvkSicilPlakaType SicilPlakaListe(BvkSicilPlakaType paramIslem);
    }
}
