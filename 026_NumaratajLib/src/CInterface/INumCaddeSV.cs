/*
 * Declares the WCF contract for NumCaddeType records. Islem and IslemDetay each take a command
 * string with the object. The two list operations take only the object and return it.
 */
using System.ServiceModel;
using Numarataj.Lib.CLib;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumCaddeSV
    {
        [OperationContract]
        NumCaddeType Islem(string komut, NumCaddeType pType);

        [OperationContract]
        NumCaddeType CaddeListe(NumCaddeType paramIslem);

        [OperationContract]
        NumCaddeType IslemDetay(string komut, NumCaddeType pType);

        [OperationContract]
        NumCaddeType CaddeDetayListe(NumCaddeType paramIslem);
    }
}
