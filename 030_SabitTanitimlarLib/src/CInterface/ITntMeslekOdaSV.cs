/*
 * Three WCF operations over SbtMeslekOdaType, with only Islem adding a command string; each
 * returns a deserialized instance of the same type.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntMeslekOdaSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtMeslekOdaType Islem(string komut, SbtMeslekOdaType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMeslekOdaType Liste(SbtMeslekOdaType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMeslekOdaType MeslekOdasiDoldur(SbtMeslekOdaType pType);
    }
}
