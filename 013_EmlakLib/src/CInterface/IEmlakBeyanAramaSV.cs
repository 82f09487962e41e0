/*
 * Exposes three WCF operations that each return the type they accept. Two of them take and return
 * RaporAdaPaftaType, with the same signatures found in other contracts here.
 */
using System.ServiceModel;
using Emlak.Lib.CLib;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakBeyanAramaSV
    {
        [OperationContract]
        EmlakBeyanTahakkukType SicilOkuKey(EmlakBeyanTahakkukType pType);

        [OperationContract]
        RaporAdaPaftaType AdaPaftaListesi(RaporAdaPaftaType paramIslem);
        [OperationContract]
        RaporAdaPaftaType TopluBeyanKopyalama(RaporAdaPaftaType paramIslem);
    }
}
