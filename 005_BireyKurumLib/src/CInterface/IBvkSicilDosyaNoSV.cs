/*
 * Declares a WCF contract of seven operations that all exchange BvkSicilDosyaNoType, so one
 * message type carries both request and reply for every call. The contract itself states no order
 * among the read, Kayit and Iptal operations.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSicilDosyaNoSV
    {
        [OperationContract]
        BvkSicilDosyaNoType SabitYukleme(BvkSicilDosyaNoType pType);
        [OperationContract]
        BvkSicilDosyaNoType SicilOkuId(BvkSicilDosyaNoType pType);

        [OperationContract]
        BvkSicilDosyaNoType SicilOkuKey(BvkSicilDosyaNoType pType);

        [OperationContract]
        BvkSicilDosyaNoType DosyaNoOku(BvkSicilDosyaNoType pType);

        [OperationContract]
        BvkSicilDosyaNoType SonDosyaNo(BvkSicilDosyaNoType pType);

        [OperationContract]
        BvkSicilDosyaNoType Kayit(BvkSicilDosyaNoType pType);
        [OperationContract]
        BvkSicilDosyaNoType Iptal(BvkSicilDosyaNoType pType);
    }
}
