/*
 * WCF service contract with two operations, Liste and KayitIptal, both taking and returning a
 * NumAdresSilmeType.
 */
using System.Data.Common;
using System.ServiceModel;

namespace Numarataj.Lib.CInterface
{
    [ServiceContract()]
    public interface INumAdresSilmeSV
    {
        #region Fonksiyonlar
        [OperationContract]
        NumAdresSilmeType Liste(NumAdresSilmeType paramIslem);
        [OperationContract]
        NumAdresSilmeType KayitIptal(NumAdresSilmeType paramIslem);
        #endregion
    }
}
