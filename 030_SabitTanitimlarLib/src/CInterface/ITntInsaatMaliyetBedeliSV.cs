/*
 * WCF contract for SbtInsaatMaliyetBedeliType in which two operations return that type,
 * KullanimTuruYukle returns a SbtKullanimTuruType and one returns nothing.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntInsaatMaliyetBedeliSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtInsaatMaliyetBedeliType DataYukle(SbtInsaatMaliyetBedeliType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtInsaatMaliyetBedeliType Kayit(SbtInsaatMaliyetBedeliType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtKullanimTuruType KullanimTuruYukle(SbtInsaatMaliyetBedeliType pType);

        /// <summary>
        /// Void but not marked one-way, so the caller still waits for the reply and any fault, yet
        /// edits the service makes to pType never reach it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SabitInsaatMaliyetBedeliYukle(SbtInsaatMaliyetBedeliType pType);
    }
}
