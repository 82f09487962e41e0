/*
 * Declares the WCF contract for new year accruals; each call carries all its state in a
 * CtvYeniYilTahakkukType, so whatever one operation selects reaches the next only if the caller
 * passes the returned instance on.
 */
using System.ServiceModel;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// New year accruals: every operation sends and returns a CtvYeniYilTahakkukType.
    /// </summary>
    [ServiceContract]
    public interface ICtvYeniYilTahakkukSV
    {
        [OperationContract]
        CtvYeniYilTahakkukType SabitYukleme(CtvYeniYilTahakkukType pType);
        [OperationContract]
        CtvYeniYilTahakkukType YeniYilTahakkukYapilacaklariSec(CtvYeniYilTahakkukType pType);
        [OperationContract]
        CtvYeniYilTahakkukType YeniYilTahakkuk(CtvYeniYilTahakkukType pType);
        [OperationContract]
        CtvYeniYilTahakkukType YeniYilTahakkukIptal(CtvYeniYilTahakkukType pType);
    }
}
