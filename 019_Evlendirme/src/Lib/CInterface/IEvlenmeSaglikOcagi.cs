/*
 * WCF contract over EvlendirmeSaglikOcagiType: Islem takes a command, Liste returns the type, and
 * GridListe and GridListe1 each return a DataSet.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlenmeSaglikOcagi
    {
        [OperationContract]
        EvlendirmeSaglikOcagiType Islem(string komut, EvlendirmeSaglikOcagiType paramIslem);

        [OperationContract]
        EvlendirmeSaglikOcagiType Liste(EvlendirmeSaglikOcagiType paramIslem);

        [OperationContract]
        System.Data.DataSet GridListe(EvlendirmeSaglikOcagiType paramIslem);

        /// <summary>
        /// WCF needs distinct operation names within one contract, so this second grid query cannot
        /// also be named GridListe without a Name on its attribute.
        /// </summary>
        [OperationContract]
        System.Data.DataSet GridListe1(EvlendirmeSaglikOcagiType paramIslem);
    }
}
