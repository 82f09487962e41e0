/*
 * Declares a WCF contract with two command-driven operations that each return their parameter's
 * type, plus a string lookup and a KepKontrol query.
 */
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    [ServiceContract]
    public interface IEbysParametre
    {
        [OperationContract]
        EbysParametreType Islem(string komut, EbysParametreType paramIslem);
        [OperationContract]
        EbysEImzaParametreType ArsivParametre(string komut, EbysEImzaParametreType paramIslem);
        [OperationContract]
        string OkuKullanici(EbysParametreType paramIslem);

        /// <summary>
        /// Has the same name and parameter type as IEbysKepKayit.KepKontrol, but it belongs to a
        /// separate contract, so it is a separate action.
        /// </summary>
        [OperationContract]
        DataSet KepKontrol(EbysKepKayitType paramIslem);
    }
}
