/*
 * WCF contract for moving a property, each operation sending and returning one
 * KiraMenkulTasimaType; its reads carry the same names as MenkulKoduOku, SicilOkuId, SicilOkuKey
 * and BeyanOku on IKiraBeyanTahakkukSV.
 */
using System.ServiceModel;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Moving a property (menkul) to another registration.
    /// </summary>
    [ServiceContract]
    public interface IKiraMenkulTasimaSV
    {
        [OperationContract]
        KiraMenkulTasimaType MenkulKoduOku(KiraMenkulTasimaType pType);
        [OperationContract]
        KiraMenkulTasimaType SicilOkuId(KiraMenkulTasimaType pType);
        [OperationContract]
        KiraMenkulTasimaType SicilOkuKey(KiraMenkulTasimaType pType);
        [OperationContract]
        KiraMenkulTasimaType BeyanOku(KiraMenkulTasimaType pType);
        [OperationContract]
        KiraMenkulTasimaType Kayit(KiraMenkulTasimaType pType);
    }
}
