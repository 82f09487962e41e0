/*
 * WCF contract with two operations. Islem takes a command string and returns the
 * EvlendirmeNikahYeriType it works on, and GridListe returns a DataSet.
 */
using Evlendirme.WS.CLib;
using System.Data;
using System.ServiceModel;

namespace Evlendirme.Lib.CInterface
{
    [ServiceContract]
    public interface IEvlenmeNikahYeri
    {
        [OperationContract]
        EvlendirmeNikahYeriType Islem(string komut, EvlendirmeNikahYeriType paramIslem);

        [OperationContract]
        DataSet GridListe(EvlendirmeNikahYeriType paramIslem);
    }
}
