/*
 * WCF contract for declaration lists in which every operation sends and returns a
 * KiraBeyanListesiType, so whatever a call needs and whatever it fills in travel in one object.
 */
using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Declaration lists.
    /// </summary>
    [ServiceContract]
    public interface IKiraListeBeyanTahakkukSV
    {
        [OperationContract]
        KiraBeyanListesiType Liste(KiraBeyanListesiType gType);
        [OperationContract]
        KiraBeyanListesiType SicilDoldur(KiraBeyanListesiType gType);
        [OperationContract]
        KiraBeyanListesiType MenkulDoldur(KiraBeyanListesiType gType);
        [OperationContract]
        KiraBeyanListesiType SabitYukleme(KiraBeyanListesiType gType);
        [OperationContract]
        KiraBeyanListesiType BeyanOku(KiraBeyanListesiType pType);
    }
}
