/*
 * Declares the WCF contract for NumIlceType. Islem selects an action through its command string.
 * The four list operations and Il_Ilce_Ulke_Doldur each pass the object in and get it back.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumIlceSV
    {

        [OperationContract]
        NumIlceType Islem(string komut, NumIlceType pType);

        [OperationContract]
        NumIlceType UavtIlceListe(NumIlceType paramIslem);

        [OperationContract]
        NumIlceType IlceListe(NumIlceType paramIslem);

        [OperationContract]
        NumIlceType SabitIlceListe(NumIlceType paramIslem);

        [OperationContract]
        NumIlceType Il_Ilce_Ulke_Doldur(NumIlceType paramIslem);

        [OperationContract]
        NumIlceType UavtIlListe(NumIlceType paramIslem);
    }
}
