/*
 * WCF contract over SbtKullanimTuruType: Islem sends a command string plus the object, DataYukle
 * only the object, and each returns that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntKullanimTuruSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtKullanimTuruType Islem(string komut, SbtKullanimTuruType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtKullanimTuruType DataYukle(SbtKullanimTuruType pType);
    }
}
