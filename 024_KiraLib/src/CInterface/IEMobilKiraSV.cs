using System.ServiceModel;
using Kira.Lib.Lib.EMobil.Type;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Mobile contract: takes a G request type and returns a C response type.
    /// </summary>
    [ServiceContract]
    public interface IEMobilKiraSV
    {
        [OperationContract]
        EMobilKiraHesapDetayCType KiraHesapDetay(EMobilKiraHesapDetayGType pType);
    }
}
