/*
 * Two WCF operations over SbtYapiGrubuType: Islem pairs a command string with the object,
 * DataYukle sends it alone, both returning that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntYapiGrubuSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtYapiGrubuType Islem(string komut, SbtYapiGrubuType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtYapiGrubuType DataYukle(SbtYapiGrubuType pType);
    }
}
