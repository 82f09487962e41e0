/*
 * Declares the WCF contract for NumGenelParametreType. Islem takes a command string with the
 * object. The four list operations each take the object and return it, so the same type carries
 * the request and the result.
 */
using System.ServiceModel;
using Numarataj.Lib.CLib;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract]
    public interface INumGenelParametreSV
    {

        [OperationContract]
        NumGenelParametreType Islem(string komut, NumGenelParametreType pType);

        [OperationContract]
        NumGenelParametreType IlListe(NumGenelParametreType paramIslem);

        [OperationContract]
        NumGenelParametreType IlceListe(NumGenelParametreType paramIslem);

        [OperationContract]
        NumGenelParametreType BucakListe(NumGenelParametreType paramIslem);

        [OperationContract]
        NumGenelParametreType KoyListe(NumGenelParametreType paramIslem);
    }
}
