/*
 * WCF contract with an Islem command operation on EvlendirmeRandevuYilAyOlusturType and
 * YilAyListe, the one list operation in these contracts that returns a bare DataTable.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmeRandevuYilAyOlustur
    {
        [OperationContract]
        EvlendirmeRandevuYilAyOlusturType Islem(string komut, EvlendirmeRandevuYilAyOlusturType paramIslem);

        /// <summary>
        /// DataContractSerializer cannot write a DataTable whose TableName is empty, so the table
        /// returned here must be named.
        /// </summary>
        [OperationContract]
        DataTable YilAyListe(EvlendirmeRandevuYilAyOlusturType paramIslem);
    }
}
