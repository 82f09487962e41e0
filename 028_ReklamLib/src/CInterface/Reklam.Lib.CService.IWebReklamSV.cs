/*
 * WCF contract of twelve operations, each taking and returning the same type; eleven names end in
 * Listesi and SicilOku is the only exception. Because the parameter and return types match for
 * each operation, a client sends an object and reads the service's results from the copy WCF
 * returns, not from the one it sent.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using BireyKurum.Lib.CInterface;

namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IWebReklamSV
    {
        [OperationContract]
        SicilAramaType SicilListesi(SicilAramaType pType);
        [OperationContract]
        IlAramaType IlListesi(IlAramaType pType);
        [OperationContract]
        IlceAramaType IlceListesi(IlceAramaType pType);
        [OperationContract]
        BucakAramaType BucakListesi(BucakAramaType pType);
        [OperationContract]
        KoyAramaType KoyListesi(KoyAramaType pType);
        [OperationContract]
        MahalleAramaType MahalleListesi(MahalleAramaType pType);
        [OperationContract]
        CsbmAramaType CsbmListesi(CsbmAramaType pType);
        [OperationContract]
        BinaAramaType BinaListesi(BinaAramaType pType);
        [OperationContract]
        BagimsizBolumAramaType BagimsizBolumListesi(BagimsizBolumAramaType pType);
        [OperationContract]
        WebSicilType SicilOku(WebSicilType pType);
        [OperationContract]
        ReklamBeyanType ReklamBeyanListesi(ReklamBeyanType pType);
        [OperationContract]
        ReklamKapsamType ReklamKapsamListesi(ReklamKapsamType pType);

    }
}
