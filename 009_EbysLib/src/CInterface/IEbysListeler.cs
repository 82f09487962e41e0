/*
 * Declares a WCF contract of six DataSet queries. Five of them take a ListelerType object plus a
 * separate long user ID, and PersonelListesi takes only the object.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysListeler
    {
        /// <summary>
        /// With two parameters, WCF wraps both in one request element whose children are named
        /// after the parameters. Renaming a parameter therefore changes the message shape.
        /// </summary>
        [OperationContract]
        DataSet HavaleKapamaAciklamaListesi(ListelerType paramIslem, long paramKullaniciID);

        [OperationContract]
        DataSet ZimmetKapamaAciklamaListesi(ListelerType paramIslem, long paramKullaniciID);

        [OperationContract]
        DataSet HavaleIadeAciklamaListesi(ListelerType paramIslem, long paramKullaniciID);

        [OperationContract]
        DataSet ZimmetIadeAciklamaListesi(ListelerType paramIslem, long paramKullaniciID);

        [OperationContract]
        DataSet KontrolIadeAciklamaListesi(ListelerType paramIslem, long paramKullaniciID);

        [OperationContract]
        DataSet PersonelListesi(ListelerType paramIslem);
    }
}
