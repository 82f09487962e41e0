/*
 * Declares the WCF contract for NumIlceTumuType, and every operation takes and returns that type.
 * The …KayitYaz operations, CsmbKayitYaz included, each write one record kind. The rest are list,
 * lookup and last-code reads. Nothing in the contract enforces an order between these calls; any
 * ordering must come from the callers.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumIlceTumuSV
    {
        /// <summary>
        /// Unlike Islem in the other contracts, this one takes no command string: the operation
        /// name alone decides the action.
        /// </summary>
        [OperationContract]
        NumIlceTumuType IlceKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType BucakKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType KoyKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType MahalleKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType CsmbKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType BinaKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType BagimsizKayitYaz(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType GenelParametreOkuId(NumIlceTumuType pType);

        [OperationContract]
        NumIlceTumuType UavtBucakListe(NumIlceTumuType paramIslem);

        [OperationContract]
        NumIlceTumuType UavtIlListe(NumIlceTumuType paramIslem);

        [OperationContract]
        NumIlceTumuType UavtIlceListe(NumIlceTumuType paramIslem);

        [OperationContract]
        NumIlceTumuType UavtBagimsizBolumListe(NumIlceTumuType paramIslem);

        [OperationContract]
        NumIlceTumuType OkuSonKod(NumIlceTumuType pType);

        /// <summary>
        /// Has the same name and signature shape as the operation in INumBinaSV, but exchanges
        /// NumIlceTumuType instead.
        /// </summary>
        [OperationContract]
        NumIlceTumuType KpsKayitBagimsizBolumYoksa(NumIlceTumuType pType);
    }
}
