/*
 * WCF contract of four operations on SbtVergiKalemiOdemePlaniType; each takes one object and
 * returns another instance of that type from the reply.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntVergiKalemiOdemePlaniSV
    {
        /// <summary>
        /// cbYukle also appears in other contracts here, which is allowed because operation names
        /// only need to be unique within one contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiOdemePlaniType cbYukle(SbtVergiKalemiOdemePlaniType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiOdemePlaniType BeyanTipiGoreVergiKalemiOku(SbtVergiKalemiOdemePlaniType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiOdemePlaniType Kayit(SbtVergiKalemiOdemePlaniType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtVergiKalemiOdemePlaniType Iptal(SbtVergiKalemiOdemePlaniType pType);
    }
}
