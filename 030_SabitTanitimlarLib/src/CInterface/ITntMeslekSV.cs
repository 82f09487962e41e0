/*
 * WCF contract over SbtMeslekType: Islem sends a command string with the object, Liste the object
 * alone, and both return that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntMeslekSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtMeslekType Islem(string komut, SbtMeslekType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMeslekType Liste(SbtMeslekType pType);
    }
}
