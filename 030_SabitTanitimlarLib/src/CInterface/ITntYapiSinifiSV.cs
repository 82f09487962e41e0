/*
 * WCF contract over SbtYapiSinifiType: Islem sends a command string plus the object, DataYukle
 * only the object, and each returns that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntYapiSinifiSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtYapiSinifiType Islem(string komut, SbtYapiSinifiType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtYapiSinifiType DataYukle(SbtYapiSinifiType pType);
    }
}
