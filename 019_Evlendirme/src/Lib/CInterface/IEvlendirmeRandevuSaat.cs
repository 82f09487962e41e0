/*
 * WCF contract whose Islem works on EvlendirmeRandevuSaatType with a command string, and whose
 * three list operations each return a DataSet.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmeRandevuSaat
    {
        [OperationContract]
        EvlendirmeRandevuSaatType Islem(string komut, EvlendirmeRandevuSaatType paramIslem);

        /// <summary>
        /// NikahYeriListe and SaatAyarListe take the request types of other contracts,
        /// EvlendirmeNikahYeriType and EvlendirmeRandevuSaatAyarType.
        /// </summary>
        [OperationContract]
        DataSet NikahYeriListe(EvlendirmeNikahYeriType paramIslem);

        [OperationContract]
        DataSet SaatAyarListe(EvlendirmeRandevuSaatAyarType paramIslem);

        [OperationContract]
        DataSet SaatListe(EvlendirmeRandevuSaatType paramIslem);
    }
}
