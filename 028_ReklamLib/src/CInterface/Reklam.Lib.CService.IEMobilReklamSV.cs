/*
 * WCF contract with four operations, each taking a type whose name ends in GType and returning a
 * different type whose name ends in CType, both from Reklam.Lib.EMobil.Type, so the request and
 * the response are separate objects.
 */
using Reklam.Lib.EMobil.Type;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace Reklam.Lib.CInterface
{
    [ServiceContract]
    public interface IEMobilReklamSV
    {
        [OperationContract]
        EMobilReklamBeyanListCType BeyanList(EMobilReklamBeyanListGType pType);
        [OperationContract]
        EMobilReklamTahakkukListCType TahakkukList(EMobilReklamTahakkukListGType pType);
        [OperationContract]
        EMobilReklamTahsilatListCType TahsilatList(EMobilReklamTahsilatListGType pType);
        [OperationContract]
        EMobilReklamBeyanDetayCType BeyanDetay(EMobilReklamBeyanDetayGType pType);

    }
}
