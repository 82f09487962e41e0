/*
 * WCF service contract with a single operation, VtOlustur, returning a string.
 */
using ZabitaRuhsat.Lib.CInterface;
using System.ServiceModel;

namespace ZabitaRuhsat.WS.ZabitaRuhsatServis
{
    [ServiceContract]
    public interface ISrvVeriTabani
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
}
