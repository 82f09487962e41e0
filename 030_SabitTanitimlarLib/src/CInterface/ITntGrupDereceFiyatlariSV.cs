/*
 * WCF contract of three operations that each send a SbtGrupDereceFiyatlariType to the service and
 * return one of the same type, so callers must read results from the return value rather than from
 * pType.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntGrupDereceFiyatlariSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceFiyatlariType Sabitler(SbtGrupDereceFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceFiyatlariType DataYukle(SbtGrupDereceFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGrupDereceFiyatlariType Kayit(SbtGrupDereceFiyatlariType pType);
    }
}
