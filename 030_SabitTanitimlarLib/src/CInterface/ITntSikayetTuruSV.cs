/*
 * Two WCF operations on SbtSikayetTuruType, Islem with an extra command string and Liste without,
 * each returning that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntSikayetTuruSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtSikayetTuruType Islem(string komut, SbtSikayetTuruType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtSikayetTuruType Liste(SbtSikayetTuruType pType);
    }
}
