/*
 * WCF contract over SbtUnvanType: Islem sends a command string with the object, Liste the object
 * alone, and both return that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntUnvanSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtUnvanType Islem(string komut, SbtUnvanType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtUnvanType Liste(SbtUnvanType pType);
    }
}
