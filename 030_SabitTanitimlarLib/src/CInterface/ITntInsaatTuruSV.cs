/*
 * WCF contract pairing Islem, which takes a command string and a SbtInsaatTuruType, with
 * DataYukle, which takes only the object; both return that type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntInsaatTuruSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtInsaatTuruType Islem(string komut, SbtInsaatTuruType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtInsaatTuruType DataYukle(SbtInsaatTuruType pType);
    }
}
