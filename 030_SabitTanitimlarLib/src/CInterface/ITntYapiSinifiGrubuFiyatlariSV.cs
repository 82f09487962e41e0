/*
 * WCF contract with DataYukle and Kayit, each sending a SbtYapiSinifiGrubuFiyatlariType and
 * returning a separately deserialized instance of it.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntYapiSinifiGrubuFiyatlariSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtYapiSinifiGrubuFiyatlariType DataYukle(SbtYapiSinifiGrubuFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtYapiSinifiGrubuFiyatlariType Kayit(SbtYapiSinifiGrubuFiyatlariType pType);
    }
}
