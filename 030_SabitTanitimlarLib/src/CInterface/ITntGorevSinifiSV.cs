/*
 * WCF service contract with two request-reply operations over SbtGorevSinifiType; Islem also sends
 * a command string, and both hand back the result as their return value.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntGorevSinifiSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtGorevSinifiType Islem(string komut, SbtGorevSinifiType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGorevSinifiType Liste(SbtGorevSinifiType pType);
    }
}
