/*
 * Service contract of two WCF operations on SbtKabahatMaddesiType; Islem also carries a command
 * string, and both return a new instance from the reply.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntKabahatMaddesiSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtKabahatMaddesiType Islem(string komut, SbtKabahatMaddesiType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtKabahatMaddesiType Liste(SbtKabahatMaddesiType pType);
    }
}
