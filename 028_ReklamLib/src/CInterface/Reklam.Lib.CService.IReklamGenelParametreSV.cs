/*
 * Single-operation WCF contract: Islem takes a komut string and a ReklamGenelParametreType and
 * returns that type.
 */
using BelmeRo.Lib.CIstek;
using System.ServiceModel;
using System.ServiceModel.Web;


namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IReklamGenelParametreSV
    {
        [OperationContract]
        ReklamGenelParametreType Islem(string komut, ReklamGenelParametreType pType);

    }
}
