/*
 * Two WCF operations, BeyanTipiOku and Kayit, each sending a SbtMuafiyetType and returning a new
 * instance of it from the reply.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntMuafiyetSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtMuafiyetType BeyanTipiOku(SbtMuafiyetType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMuafiyetType Kayit(SbtMuafiyetType pType);
    }
}
