/*
 * WCF contract of eleven request-reply operations: the first four exchange
 * SbtMahalleCsbmFiyatlariType, the remaining seven exchange SbtMahalleCsbmFiyatlariTablo, and each
 * sends one object and returns one of the same type. The #region only groups the Tablo-based
 * methods in the editor and has no effect on the contract.
 */
using BelmeRo.Lib;

namespace SabitTanitimlar.Lib.CInterface
{
    [System.ServiceModel.ServiceContractAttribute()]
    public interface ITntMahalleCsbmFiyatlariSV
    {
        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariType CsbmYukle(SbtMahalleCsbmFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariType YilBazliListe(SbtMahalleCsbmFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariType Kayit(SbtMahalleCsbmFiyatlariType pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariType MahalleYukle(SbtMahalleCsbmFiyatlariType pType);

        #region Metot
        /// <summary>
        /// Both parameter and return use the Tablo type, so it must stay serializable by the
        /// contract's serializer just as the Type class does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo AcilisYukleme(SbtMahalleCsbmFiyatlariTablo pType);

        /// <summary>
        /// IlDoldur through CsbmDoldur share one signature and differ only in name, which WCF uses
        /// as the operation name; names must stay unique because a contract rejects duplicate
        /// operation names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo IlDoldur(SbtMahalleCsbmFiyatlariTablo pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo IlceDoldur(SbtMahalleCsbmFiyatlariTablo pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo BucakDoldur(SbtMahalleCsbmFiyatlariTablo pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo KoyDoldur(SbtMahalleCsbmFiyatlariTablo pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo MahalleDoldur(SbtMahalleCsbmFiyatlariTablo pType);

        [System.ServiceModel.OperationContractAttribute()]
        SbtMahalleCsbmFiyatlariTablo CsbmDoldur(SbtMahalleCsbmFiyatlariTablo pType);
        #endregion
    }
}
