/*
 * Three request-reply WCF operations, DataYukle, Kayit and Iptal, each exchanging a
 * SbtYillikOranlarType; renaming any method changes its operation name on the wire.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntYillikOranlarSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtYillikOranlarType DataYukle(SbtYillikOranlarType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtYillikOranlarType Kayit(SbtYillikOranlarType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtYillikOranlarType Iptal(SbtYillikOranlarType pType);
    }
}
