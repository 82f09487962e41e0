/*
 * Declares a WCF contract with a command-driven Islem and a PersonelListe query that returns a
 * DataSet.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysMesaj
    {
        [OperationContract]
        EbysMesajType Islem(string komut, EbysMesajType paramIslem);
         
        [OperationContract]
        DataSet PersonelListe(EbysMesajType paramIslem);
    }
}
