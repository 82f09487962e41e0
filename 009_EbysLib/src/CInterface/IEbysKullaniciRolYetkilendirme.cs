/*
 * Declares a WCF contract with a command-driven Islem and five DataSet queries. Four of the
 * queries take the same parameter type as Islem, while RolDoldur takes EbysKullaniciRolType.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysKullaniciRolYetkilendirme
    {
        [OperationContract]
        EbysKullaniciRolYetkilendirmeType Islem(string komut, EbysKullaniciRolYetkilendirmeType paramIslem);
        /// <summary>
        /// Takes EbysKullaniciRolType instead of this contract's own type, so clients must build
        /// that object for this call.
        /// </summary>
        [OperationContract]
        DataSet RolDoldur(EbysKullaniciRolType paramIslem);
        [OperationContract]
        DataSet RolParametreDoldur(EbysKullaniciRolYetkilendirmeType paramIslem);
        [OperationContract]
        DataSet RolYetkiDoldur(EbysKullaniciRolYetkilendirmeType paramIslem);
        [OperationContract]
        DataSet RolYetkiveParametrikYetkiDoldur(EbysKullaniciRolYetkilendirmeType paramIslem);
        [OperationContract]
        DataSet RolYetkiLogListe(EbysKullaniciRolYetkilendirmeType paramIslem);
    }
}
