/*
 * Service contract of two WCF operations on SbtVergiGrubuType; Islem adds a command string, and
 * both return a deserialized instance.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntVergiGrubuSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiGrubuType Islem(string komut, SbtVergiGrubuType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiGrubuType Liste(SbtVergiGrubuType pType);
    }
}
