/*
 * Declares a WCF contract whose Islem takes a command string and returns its parameter's type. It
 * also has GridListe and a log list, both of which return DataSets.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKullaniciRol
    {
        [OperationContract]
        EbysKullaniciRolType Islem(string komut, EbysKullaniciRolType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysKullaniciRolType paramIslem);

        [OperationContract]
        DataSet KullaniciRolLogListe(EbysKullaniciRolType paramIslem);
    }
}
