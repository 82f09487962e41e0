using System.ServiceModel;
using Ctv.Lib.Lib.EMobil.Type;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// Mobile contract: takes a G request type and returns a C response type.
    /// </summary>
    [ServiceContract]
    public interface IEMobilCtvSV
    {
        [OperationContract]
        EMobilCtvHesapDetayCType CtvHesapDetay(EMobilCtvHesapDetayGType pType);
    }
}
