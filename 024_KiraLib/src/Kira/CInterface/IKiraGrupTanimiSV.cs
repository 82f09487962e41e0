/*
 * WCF contract for rental group definitions, with the same operations as IKiraFaliyetTuruSV, each
 * sending and returning one KiraGrupTanimiType. It sits in Kira.CInterface rather than
 * Kira.Lib.CInterface, but with no Namespace set on ServiceContract the wire namespace is the WCF
 * default either way.
 */
using System.ServiceModel;

namespace Kira.CInterface
{
    /// <summary>
    /// Rental group definitions.
    /// </summary>
    [ServiceContract]
    public interface IKiraGrupTanimiSV
    {
        [OperationContract]
        KiraGrupTanimiType OkuId(KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType OkuKey(KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType Kayit(KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType Iptal(KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType Islem(string komut, KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType ListeTable(KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType GrupListeArama(KiraGrupTanimiType pType);
        [OperationContract]
        KiraGrupTanimiType SabitYukleme(KiraGrupTanimiType pType);
    }
}
