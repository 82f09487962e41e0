/*
 * WCF contract for EvlendirmePersonelType: Islem sends a command with the object and gets an
 * object back, and GridListe returns a DataSet.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmePersonel
    {
        [OperationContract]
        EvlendirmePersonelType Islem(string komut, EvlendirmePersonelType paramIslem);

        [OperationContract]
        DataSet GridListe(EvlendirmePersonelType paramIslem);
    }
}
