/*
 * WCF contract of seven operations that each take and return ReklamSicilBeyanIptalType. WCF passes
 * the argument by value, so the client sees values the service sets, such as IslemSonuc or
 * IslemSonucAciklama, only on the returned instance.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamSicilBeyanTahakkukIptalSV
    {
        [OperationContract]
        ReklamSicilBeyanIptalType SabitYukleme(ReklamSicilBeyanIptalType pType);
        [OperationContract]
        ReklamSicilBeyanIptalType SicilOkuKey(ReklamSicilBeyanIptalType pType);
        [OperationContract]
        ReklamSicilBeyanIptalType BeyanReklamOku(ReklamSicilBeyanIptalType pType);
        [OperationContract]
        ReklamSicilBeyanIptalType ReklamSiraTahakkukOku(ReklamSicilBeyanIptalType pType);
        [OperationContract]
        ReklamSicilBeyanIptalType ReklamSiraTahakkukIptal(ReklamSicilBeyanIptalType pType);
        [OperationContract]
        ReklamSicilBeyanIptalType ReklamSiraIptal(ReklamSicilBeyanIptalType pType);
        [OperationContract]
        ReklamSicilBeyanIptalType ReklamBeyanIptal(ReklamSicilBeyanIptalType pType);

    }
}
