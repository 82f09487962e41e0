/*
 * Declares a WCF contract with seven command-driven operations and thirteen DataSet queries. Each
 * Islem-style operation takes a command string with an object of one type and returns that same
 * type. Each one is named for its type because WCF rejects overloaded operation names within a
 * contract. Four queries take EbysPersonelType and the rest take related types, so clients build
 * the object that matches the list they request.
 */
using Ebys.Lib.CLib;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysPersonel
    {
        [OperationContract]
        EbysPersonelType Islem(string komut, EbysPersonelType paramIslem);
        [OperationContract]
        EbysPersonelBirimiType IslemBirim(string komut, EbysPersonelBirimiType paramIslem);
        [OperationContract]
        EbysPersonelRolType IslemRol(string komut, EbysPersonelRolType paramIslem);
        [OperationContract]
        EbysPersonelParametrikRolType IslemParametrikRol(string komut, EbysPersonelParametrikRolType paramIslem);
        [OperationContract]
        EbysPersonelGrupType IslemGrup(string komut, EbysPersonelGrupType paramIslem);
        [OperationContract]
        EbysPersonelBelgeErsimiType IslemBelgeErsimi(string komut, EbysPersonelBelgeErsimiType paramIslem);
        [OperationContract]
        EbysPersonelSdpYetkiType IslemSdpYetki(string komut, EbysPersonelSdpYetkiType paramIslem);
        [OperationContract]
        DataSet GridListe(EbysPersonelType paramIslem);
        [OperationContract]
        DataSet PersoneTanimGridListe(EbysPersonelType paramIslem);
        [OperationContract]
        DataSet PersonelListe(EbysPersonelType paramIslem);
        [OperationContract]
        DataSet PersonelLogListe(EbysPersonelType paramIslem);
        /// <summary>
        /// UnvanListe, BirimListe and KullaniciGrupListe take types that other contracts also use,
        /// so callers pass those same objects here.
        /// </summary>
        [OperationContract]
        DataSet UnvanListe(EbysUnvanType paramIslem);
        [OperationContract]
        DataSet PersonelBirimDoldur(EbysPersonelBirimiType paramIslem);
        [OperationContract]
        DataSet BirimListe(EbysBirimType paramIslem);
        [OperationContract]
        DataSet KullaniciGrupListe(EbysKullaniciGrupType paramIslem);
        [OperationContract]
        DataSet PersonelRolDoldur(EbysPersonelRolType paramIslem);
        [OperationContract]
        DataSet PersonelGrupDoldur(EbysPersonelGrupType paramIslem);
        [OperationContract]
        DataSet PersonelBelgeErsimiDoldur(EbysPersonelBelgeErsimiType paramIslem);
        /// <summary>
        /// SdpDoldur and PersonelSdpYetkiDoldur take the same EbysPersonelSdpYetkiType that
        /// IslemSdpYetki sends and returns.
        /// </summary>
        [OperationContract]
        DataSet SdpDoldur(EbysPersonelSdpYetkiType paramIslem);
        [OperationContract]
        DataSet PersonelSdpYetkiDoldur(EbysPersonelSdpYetkiType paramIslem);
    }
}
