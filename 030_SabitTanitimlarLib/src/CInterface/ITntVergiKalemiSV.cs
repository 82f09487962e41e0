/*
 * WCF contract over SbtVergiKalemiType with four operations; three return that type and
 * SabitVergiKalemiYukle returns nothing.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntVergiKalemiSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiType Islem(string komut, SbtVergiKalemiType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiType KodDegistir(SbtVergiKalemiType pType);

        /// <summary>
        /// Not marked one-way, so the caller still blocks until the reply or fault arrives, but
        /// changes to pType on the service side are not sent back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SabitVergiKalemiYukle(SbtVergiKalemiType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiType VergiKalemDoldur(SbtVergiKalemiType pType);
    }
}
