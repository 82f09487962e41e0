/*
 * Three WCF operations over SbtUyrukType, with Islem also sending a command string.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntUyrukSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtUyrukType Islem(string komut, SbtUyrukType pType);

        /// <summary>
        /// Parameter names become message element names, so paramIslem rather than pType is what
        /// goes on the wire here and in uyrukDoldur.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtUyrukType Liste(SbtUyrukType paramIslem);

        [System.ServiceModel.OperationContractAttribute()]
        SbtUyrukType uyrukDoldur(SbtUyrukType paramIslem);
    }
}
