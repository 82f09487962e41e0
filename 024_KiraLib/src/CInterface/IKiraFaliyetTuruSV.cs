/*
 * WCF contract for activity type definitions, with the same read, save, cancel, list and search
 * operations as IKiraGrupTanimiSV, each sending and returning one KiraFaliyetTuruType.
 */
using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Activity type definitions.
    /// </summary>
    [ServiceContract]
    public interface IKiraFaliyetTuruSV
    {
        [OperationContract]
        KiraFaliyetTuruType OkuId(KiraFaliyetTuruType pType);
        [OperationContract]
        KiraFaliyetTuruType OkuKey(KiraFaliyetTuruType pType);
        [OperationContract]
        KiraFaliyetTuruType Kayit(KiraFaliyetTuruType pType);
        [OperationContract]
        KiraFaliyetTuruType Iptal(KiraFaliyetTuruType pType);
        /// <summary>
        /// Islem is the only operation here with a second argument; the komut string travels as a
        /// separate message part beside the type.
        /// </summary>
        [OperationContract]
        KiraFaliyetTuruType Islem(string komut, KiraFaliyetTuruType pType);
        [OperationContract]
        KiraFaliyetTuruType ListeTable(KiraFaliyetTuruType pType);
        [OperationContract]
        KiraFaliyetTuruType GrupListeArama(KiraFaliyetTuruType pType);
        [OperationContract]
        KiraFaliyetTuruType SabitYukleme(KiraFaliyetTuruType pType);
    }
}
