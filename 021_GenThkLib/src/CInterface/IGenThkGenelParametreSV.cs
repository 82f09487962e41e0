/*
 * WCF contract with one operation, Islem, which takes a komut string and a
 * GenThkGenelParametreType.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IGenThkGenelParametreSV
    {
        [OperationContract]
        GenThkGenelParametreType Islem(string komut, GenThkGenelParametreType pType);
    }
}
