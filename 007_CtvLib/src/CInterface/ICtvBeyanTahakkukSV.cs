/*
 * Declares the WCF contract for the declaration and accrual service. The argument is serialized by
 * value, so whatever the service puts into a CtvBeyanTahakkukType reaches the caller only through
 * the instance it returns. The operation names form the wire contract: renaming one, or adding an
 * overload without an explicit OperationContract Name, breaks the contract for its clients.
 */
using System;
using System.ServiceModel;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// Declarations and accruals: apart from MesaiTarihi, every operation sends and returns a
    /// CtvBeyanTahakkukType.
    /// </summary>
    [ServiceContract]
    public interface ICtvBeyanTahakkukSV
    {
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);
        [OperationContract]
        CtvBeyanTahakkukType SabitYukleme(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType AdresNoOku(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType SicilOkuId(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType SicilOkuKey(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType SicilBeyanSira(CtvBeyanTahakkukType pType);
        /// <summary>
        /// Besides the shared type, CtvBeyanOku takes a free-form komut string; the contract sets
        /// no limit on its values, so the implementation decides which ones it accepts.
        /// </summary>
        [OperationContract]
        CtvBeyanTahakkukType CtvBeyanOku(string komut, CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType VergiKalemiOkuId(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType VergiKalemiOkuKey(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType EkVergiKalemiOkuId(CtvBeyanTahakkukType pType);
        /// <summary>
        /// The four KayitKonumlan operations come in Onceki and Sonraki pairs, one pair plain and
        /// one with Sicil in its name, and all four share the same request and reply type.
        /// </summary>
        [OperationContract]
        CtvBeyanTahakkukType KayitKonumlanOnceki(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType KayitKonumlanSonraki(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType KayitKonumlanSicilOnceki(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType KayitKonumlanSicilSonraki(CtvBeyanTahakkukType pType);
        /// <summary>
        /// TahakkukHesaplama, GrupDereceBelirleme and Tahakkuk are separate round trips, and
        /// anything one of them puts into the type reaches the next only if the caller sends the
        /// returned instance on.
        /// </summary>
        [OperationContract]
        CtvBeyanTahakkukType TahakkukHesaplama(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType GrupDereceBelirleme(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType Kayit(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType BeyanTahakkukIptal(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType BeyanIptal(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType DigerBeyanlar(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType SicilDigerBeyanlar(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType Tahakkuk(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType UsulsuzlukOkuKey(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType CtvBeyanDigerTahakkukKayit(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType BeyanDuzelt(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType SubeKoduOku(CtvBeyanTahakkukType pType);
        [OperationContract]
        CtvBeyanTahakkukType AdresTasima(CtvBeyanTahakkukType pType);
    }
}
