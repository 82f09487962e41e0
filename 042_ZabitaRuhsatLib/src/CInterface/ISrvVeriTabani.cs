/*
 * WCF contract with a single operation, VtOlustur, which takes a VtOlusturType and returns a
 * string.
 */
using BireyKurum.Lib.CInterface;
using Numarataj.Lib.CInterface;
using System.ServiceModel;
using ZabitaRuhsat.Lib.CInterface;


namespace ZabitaRuhsat.Lib.CInterface
{
    [ServiceContract]
    public interface ISrvVeriTabani
    {
        [OperationContract()]
        string VtOlustur(VtOlusturType pType);
    }
}
