/*
 * WCF contract whose Islem applies a command string to an RhSabitlerType and returns it, plus
 * SicilKeyOku, which reads a BvkSicilType by long key.
 */
using BireyKurum.Lib.CInterface;
using System.ServiceModel;
using ZabitaRuhsat.Lib.CInterface;

namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface IRhSabitler
    {
        [OperationContract]
        RhSabitlerType Islem(string komut, RhSabitlerType paramIslem);
        [OperationContract()]
        BvkSicilType SicilKeyOku(long kodu, BvkSicilType pType);
    }
}
