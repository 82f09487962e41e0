/*
 * Two WCF operations over SbtInsaatSinifiType: Islem pairs a command string with the object,
 * DataYukle sends the object alone, both returning that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntInsaatSinifiSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtInsaatSinifiType Islem(string komut, SbtInsaatSinifiType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtInsaatSinifiType DataYukle(SbtInsaatSinifiType pType);
    }
}
