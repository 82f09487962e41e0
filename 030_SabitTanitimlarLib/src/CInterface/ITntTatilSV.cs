/*
 * WCF contract of three request-reply operations, DataYukle, Kayit and Iptal, each exchanging a
 * SbtTatilType; results come only through the returned object.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntTatilSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtTatilType DataYukle(SbtTatilType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtTatilType Kayit(SbtTatilType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtTatilType Iptal(SbtTatilType pType);
    }
}
