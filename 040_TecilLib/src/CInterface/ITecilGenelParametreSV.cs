/*
 * WCF contract with one Islem operation, which takes a komut string and a TecilGenelParametreType.
 */
using System.ServiceModel;

namespace Tecil.Lib.CInterface
{
    [ServiceContract]
    public interface ITecilGenelParametreSV
    {
        [OperationContract]
        TecilGenelParametreType Islem(string komut, TecilGenelParametreType pType);

    }
}
