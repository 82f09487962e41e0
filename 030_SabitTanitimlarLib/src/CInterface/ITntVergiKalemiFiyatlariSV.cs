/*
 * WCF contract of five operations, each sending a SbtVergiKalemiFiyatlariType and returning one of
 * the same type. Because the returned object is deserialized separately, callers must use the
 * return value rather than expect pType to change.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntVergiKalemiFiyatlariSV
    {
        /// <summary>
        /// The operation name on the wire is the method name, so the lowercase cbYukle must keep
        /// its casing for existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiFiyatlariType cbYukle(SbtVergiKalemiFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiFiyatlariType BolgeFiyatGrubuYukle(SbtVergiKalemiFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiFiyatlariType VergiKalemiFiyatlariListesi(SbtVergiKalemiFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiFiyatlariType Kayit(SbtVergiKalemiFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiFiyatlariType Iptal(SbtVergiKalemiFiyatlariType pType);
    }
}
