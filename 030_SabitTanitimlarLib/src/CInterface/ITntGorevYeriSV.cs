/*
 * Exposes two WCF operations over SbtGorevYeriType: Islem sends a command string with the object,
 * Liste sends only the object, and each returns a separately deserialized instance.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntGorevYeriSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtGorevYeriType Islem(string komut, SbtGorevYeriType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtGorevYeriType Liste(SbtGorevYeriType pType);
    }
}
