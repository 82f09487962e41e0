/*
 * Declares a WCF service contract of eight operations on BvkBeyanKapanisType; every one returns
 * that type, and all but BeyanOku take only that type.
 */
using System.ServiceModel;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkBeyanKapanisSV
    {
        [OperationContract]
        BvkBeyanKapanisType SabitYukleme(BvkBeyanKapanisType pType);

        [OperationContract]
        BvkBeyanKapanisType AdresNoOku(BvkBeyanKapanisType pType);

        [OperationContract]
        BvkBeyanKapanisType SicilOkuId(BvkBeyanKapanisType pType);

        [OperationContract]
        BvkBeyanKapanisType SicilOkuKey(BvkBeyanKapanisType pType);

        /// <summary>
        /// Besides the message, this operation takes okumaSekli as a separate string parameter, so
        /// callers must supply both values.
        /// </summary>
        [OperationContract]
        BvkBeyanKapanisType BeyanOku(string okumaSekli, BvkBeyanKapanisType pType);

        [OperationContract]
        BvkBeyanKapanisType Kayit(BvkBeyanKapanisType pType);

        [OperationContract]
        BvkBeyanKapanisType KayitKonumlanOnceki(BvkBeyanKapanisType pType);

        [OperationContract]
        BvkBeyanKapanisType KayitKonumlanSonraki(BvkBeyanKapanisType pType);
    }
}
