/*
 * WCF contract with an Islem command operation on EvlendirmeRandevuTatilGunleriType that returns
 * the object. Its GridListe returns a DataSet for the same request type.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmeRandevuTatilGunleri
    {
        [OperationContract]
        EvlendirmeRandevuTatilGunleriType Islem(string komut, EvlendirmeRandevuTatilGunleriType paramIslem);

        [OperationContract]
        DataSet GridListe(EvlendirmeRandevuTatilGunleriType paramIslem);
    }
}
