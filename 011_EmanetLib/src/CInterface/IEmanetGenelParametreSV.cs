/*
 * WCF contract with two operations, Oku and Kayit, each taking and returning an
 * EmanetGenelParametreType envelope.
 */
using System.ServiceModel;
using Emanet.Lib.CInterface;

namespace Emanet.Lib.CInterface
{
    [ServiceContract]
    

    public interface IEmanetGenelParametreSV
    {
        [OperationContract]
        EmanetGenelParametreType Oku(EmanetGenelParametreType pType);

        [OperationContract]
        EmanetGenelParametreType Kayit(EmanetGenelParametreType pType);
    }
}
