/*
 * Exposes four WCF operations that all take and return EmlakBeyanCogaltmaType. WCF hands back a
 * new deserialized object, so results are read only from the returned instance.
 */
using System.ServiceModel;

namespace Emlak.Lib.CInterface
{
    [ServiceContract]
    public interface IEmlakBeyanCogaltmaSV
    {
        [OperationContract]
        EmlakBeyanCogaltmaType EmlakBeyanOku(EmlakBeyanCogaltmaType pType);
        [OperationContract]
        EmlakBeyanCogaltmaType EmlakBeyanHesapKopya(EmlakBeyanCogaltmaType pType);
        [OperationContract]
        EmlakBeyanCogaltmaType BagimsizBolumBilgiSonNo(EmlakBeyanCogaltmaType pType);
        [OperationContract]
        EmlakBeyanCogaltmaType BagimsizBolumBilgiKayit(EmlakBeyanCogaltmaType pType);
    }
}
