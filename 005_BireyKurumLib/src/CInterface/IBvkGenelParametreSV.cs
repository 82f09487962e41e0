/*
 * Declares a one-operation WCF contract: Islem takes a string and a BvkGenelParametreType,
 * returning the latter.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkGenelParametreSV
    {
        [OperationContract]
        BvkGenelParametreType Islem(string komut, BvkGenelParametreType pType);
       
    }
}
