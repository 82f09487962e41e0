/*
 * Declares a WCF service contract of eleven operations, every one taking and returning an
 * AdresBirlesmeType, so a client fills one message object, sends it and reads results from the
 * returned instance. Over a WCF channel the argument is serialized, so changes the service makes
 * reach the caller only through the return value, not through the object passed in.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkAdresBirlesmeSV
    {
        [OperationContract]
        AdresBirlesmeType GenelParametreOkuId(AdresBirlesmeType pType);


        [OperationContract]
        AdresBirlesmeType UavtIlListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType UavtIlceListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType UavtKoyListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType UavtMahalleListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType UavtCsbmListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType UavtBinaListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType BagimsizBolumDoldur(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType BagimsizBolumListe(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType BinaKayit(AdresBirlesmeType paramIslem);

        [OperationContract]
        AdresBirlesmeType BagimsiKayit(AdresBirlesmeType paramIslem);
    }
}
