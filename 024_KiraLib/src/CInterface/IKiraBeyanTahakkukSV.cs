/*
 * Declares the WCF service contract for rent declarations and their accruals, so that client and
 * server share one set of operation signatures. Each call sends the whole KiraBeyanTahakkukType
 * across the channel, and the reply is a separate deserialized copy. A caller must therefore read
 * results from the returned object, not from the one it sent. Operation and parameter names become
 * element names on the wire, so renaming either breaks clients built against the current names.
 */
using System.ServiceModel;
using System;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Declarations and accruals: apart from MesaiTarihi, every operation sends and returns a KiraBeyanTahakkukType.
    /// </summary>
    [ServiceContract]
    public interface IKiraBeyanTahakkukSV
    {
        [OperationContract]
        DateTime MesaiTarihi(DateTime pTarih);
        [OperationContract]
        KiraBeyanTahakkukType SabitYukleme(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType AdresNoOku(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType MenkulKoduOku(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType SicilOkuId(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType SicilOkuKey(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType SicilBeyanSira(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType VergiKalemiOkuId(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType VergiKalemiOkuKey(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType EkVergiKalemiOkuId(KiraBeyanTahakkukType pType);
        /// <summary>
        /// The four KayitKonumlan operations take no position argument of their own, so whatever
        /// record they start from has to be carried inside the passed type.
        /// </summary>
        [OperationContract]
        KiraBeyanTahakkukType KayitKonumlanOnceki(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType KayitKonumlanSonraki(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType KayitKonumlanSicilOnceki(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType KayitKonumlanSicilSonraki(KiraBeyanTahakkukType pType);
        /// <summary>
        /// The komut string goes as its own message part beside the type. Its accepted values are
        /// decided by the implementation, not by the contract.
        /// </summary>
        [OperationContract]
        KiraBeyanTahakkukType BeyanOku(string komut, KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType Kayit(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType HesapKiraSonDonem(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType HesapKiraDonemOku(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType HesapKiraDonemOkuId(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType HesapKiraKayit(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType EkTahakkukKayit(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType BolgeDegistir(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType TahakkukIptal(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType BeyanIptal(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType KiraIptal(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType KurumRaporOku(KiraBeyanTahakkukType pType);
        [OperationContract]
        KiraBeyanTahakkukType KurumRaporYaz(KiraBeyanTahakkukType pType);
    }
}
