/*
 * Declares a WCF service contract of six operations over GenThskBeyanKapanisType. Every operation
 * receives one such object and returns one, so the caller reads results from the returned object,
 * not from the argument it passed.
 */
using System.ServiceModel;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [ServiceContract]
    public interface IGenThkBeyanKapanisSV
    {

        [OperationContract]
        GenThskBeyanKapanisType SabitYukleme(GenThskBeyanKapanisType pType);
        [OperationContract]
        GenThskBeyanKapanisType BeyanOku(GenThskBeyanKapanisType pType);
        [OperationContract]
        GenThskBeyanKapanisType SicilOkuKey(GenThskBeyanKapanisType pType);
        [OperationContract]
        GenThskBeyanKapanisType SicilBeyanSira(GenThskBeyanKapanisType pType);
        [OperationContract]
        GenThskBeyanKapanisType Kayit(GenThskBeyanKapanisType pType);
        [OperationContract]
        GenThskBeyanKapanisType Iptal(GenThskBeyanKapanisType pType);
    }
}
