/*
 * WCF contract over RandevuType: Islem takes a command and returns the object, Liste returns it
 * too, and GridListe and Formlar return DataSets.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IRandevu
    {
        [OperationContract]
       RandevuType Islem(string komut,RandevuType paramIslem);
        [OperationContract]
        RandevuType Liste(RandevuType paramIslem);
        [OperationContract]
        System.Data.DataSet GridListe(RandevuType paramIslem);
        /// <summary>
        /// RandevuListe is the only operation here taking RandevuRaporType instead of RandevuType.
        /// </summary>
        [OperationContract]
        System.Data.DataSet RandevuListe(RandevuRaporType paramIslem);
        [OperationContract]
        System.Data.DataSet Formlar(RandevuType paramIslem);
    }
}
