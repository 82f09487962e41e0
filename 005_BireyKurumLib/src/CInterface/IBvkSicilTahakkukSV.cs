/*
 * Declares a WCF contract whose operations send and return BvkSicilTahakkukType, except
 * MesaiTarihi, which sends and returns a bare DateTime; the System using exists for that DateTime.
 * As in the other contracts, the service's changes reach the caller only through the returned
 * object.
 */
using System;
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSicilTahakkukSV
    {
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);

        [OperationContract]
        BvkSicilTahakkukType SabitYukleme(BvkSicilTahakkukType pType);

        [OperationContract]
        BvkSicilTahakkukType VergiOkuId(BvkSicilTahakkukType pType);

        [OperationContract]
        BvkSicilTahakkukType VergiOkuKey(BvkSicilTahakkukType pType);

        [OperationContract]
        BvkSicilTahakkukType Kayit(BvkSicilTahakkukType pType);

        [OperationContract]
        BvkSicilTahakkukType SonTahakkukGetir(BvkSicilTahakkukType pType);
        [OperationContract]
        BvkSicilTahakkukType TahakkukDetayIdGetir(BvkSicilTahakkukType pType);
    }
}
