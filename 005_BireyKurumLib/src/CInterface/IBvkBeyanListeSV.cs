/*
 * Declares a WCF service contract of six operations with mixed types: BeyanOkuID works on
 * BvkBeyanCL, BolgeDoldur on BeyanListesiType, and the other four take a BvkBeyanListeType.
 */
using System.ServiceModel;
using BireyKurum.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkBeyanListeSV
    {

        [OperationContract]
        BvkBeyanCL BeyanOkuID(BvkBeyanCL pType);

        [OperationContract]
        BvkBeyanListeType BeyanListesi(BvkBeyanListeType pType);

        /// <summary>
        /// AdresNoOku and BagimsizBolumKoduOku return NumBagimsizBolumCL from the Numarataj
        /// library, and SicilKoduOku returns a BvkSicilType, not the type they receive.
        /// </summary>
        [OperationContract]
        Numarataj.Lib.CLib.NumBagimsizBolumCL AdresNoOku(BvkBeyanListeType pType);

        [OperationContract]
        Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolumKoduOku(BvkBeyanListeType pType);

        [OperationContract]
        BvkSicilType SicilKoduOku(BvkBeyanListeType pType);

        [OperationContract]
        BeyanListesiType BolgeDoldur(BeyanListesiType pType);


    }
}
