/*
 * Declares a WCF contract with a command-driven Islem and two DataSet queries, GridListe and
 * KullaniciGrupLogListe. Both queries take the same parameter type as Islem.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKullaniciGrup
    {
        [OperationContract]
        EbysKullaniciGrupType Islem(string komut, EbysKullaniciGrupType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysKullaniciGrupType paramIslem);

        [OperationContract]
        DataSet KullaniciGrupLogListe(EbysKullaniciGrupType paramIslem);
    }
}
