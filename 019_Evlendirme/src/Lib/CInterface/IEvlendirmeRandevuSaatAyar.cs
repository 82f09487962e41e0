/*
 * WCF contract pairing an Islem command operation on EvlendirmeRandevuSaatAyarType with
 * SaatAyarListe, which returns a DataSet. IEvlendirmeRandevuSaat declares a SaatAyarListe with the
 * same signature.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmeRandevuSaatAyar
    {
        [OperationContract]
        EvlendirmeRandevuSaatAyarType Islem(string komut, EvlendirmeRandevuSaatAyarType paramIslem);

        [OperationContract]
        DataSet SaatAyarListe(EvlendirmeRandevuSaatAyarType paramIslem);
    }
}
