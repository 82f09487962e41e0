/*
 * Single-operation WCF contract returning a DataTable, which WCF can serialize only when the
 * table's TableName is set.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamRapReklamKodunaGoreAnalizSV
    {
        [OperationContract]
        DataTable RaporOlustur(RapReklamKodunaGoreAnalizSorguKriteri kriter);
    }
}
