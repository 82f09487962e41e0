/*
 * WCF contract of nine operations, all taking SicilReklamBilgileriSorguKriteri: two return that
 * type, five return a DataTable, BilgileriTopla returns a DataSet and SicilGetir returns a string.
 * The criteria object's strings and Istek start null, so implementations receive null for whatever
 * the client left unset. Each returned DataTable needs a TableName to be serialized.
 */
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamRapSicilReklamBilgileriSV
    {
        [OperationContract]
        SicilReklamBilgileriSorguKriteri SicilDoldur(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        DataTable BeyanBilgileriDoldur(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        DataTable ReklamBilgileriDoldur(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        DataTable TahakkukTahsilatIptalBakiyeDoldur(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        SicilReklamBilgileriSorguKriteri SicilKontrol(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        DataSet BilgileriTopla(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        string SicilGetir(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        DataTable ReklamaGoreGenelToplamDoldur(SicilReklamBilgileriSorguKriteri kriter);
        [OperationContract]
        DataTable GenelToplam(SicilReklamBilgileriSorguKriteri kriter);


    }
}
