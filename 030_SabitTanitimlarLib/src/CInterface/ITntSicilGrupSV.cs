/*
 * WCF contract of eight operations over SbtSicilGrupType; seven send only the object and
 * KayitKonumlan also sends a command string, with each returning a new instance deserialized from
 * the reply.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntSicilGrupSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType OkuId(SbtSicilGrupType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType OkuKey(SbtSicilGrupType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType Kayit(SbtSicilGrupType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType Iptal(SbtSicilGrupType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType SabitKayit(SbtSicilGrupType pType);

        /// <summary>
        /// KayitKonumlan is the only operation in this contract that takes a command string, and it
        /// travels in the same request message as pType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType KayitKonumlan(string komut, SbtSicilGrupType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType Liste(SbtSicilGrupType pType);

        /// <summary>
        /// Renaming this lowercase method changes its operation name on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtSicilGrupType sicilGrupDoldur(SbtSicilGrupType pType);
    }
}
