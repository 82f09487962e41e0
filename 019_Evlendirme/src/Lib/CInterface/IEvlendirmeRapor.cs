/*
 * WCF contract whose only operation, Islem, takes a command string and an EvlendirmeRaporType and
 * returns a DataSet rather than the request type.
 */
using BelmeRo.Lib.CIstek;
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlendirmeRapor
    {
        [OperationContract]
        DataSet Islem(string komut, EvlendirmeRaporType paramIslem);
    }
}
