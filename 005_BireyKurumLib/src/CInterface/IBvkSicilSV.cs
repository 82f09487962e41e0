/*
 * Declares a WCF contract whose operations mostly send and return BvkSicilType or
 * RaporBvkSicilType. Others carry types from the Numarataj and SabitTanitimlar libraries or
 * BvkSicilPlakaType records. Islem pairs a string komut with the data object, and the two number
 * checks return a long instead of a message type. Every member except Liste carries
 * OperationContract.
 */
using System.ServiceModel;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CInterface;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;

namespace BireyKurum.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkSicilSV
    {
        [OperationContract]
        BvkSicilType Islem(string komut, BvkSicilType pType);

        [OperationContract]
        RaporBvkSicilType SicilListe(RaporBvkSicilType pType);

        [OperationContract]
        BvkSicilType GuzergahPlakaListe(BvkSicilType pType);

        [OperationContract]
        RaporBvkSicilType PlakaSicilListe(RaporBvkSicilType paramIslem);
		
		[OperationContract]
        BvkSicilType SicilBorcDurumuListe(BvkSicilType pType);

        [OperationContract]
        BvkSicilType SicilBorcDurumuOmisListe(BvkSicilType pType);
        /// <summary>
        /// Without OperationContract, WCF leaves Liste out of the service description, so remote
        /// clients cannot call it; only code that holds the implementing object directly can.
        /// </summary>
        BvkSicilType Liste(BvkSicilType pType);

        [OperationContract]
        BvkSicilType SabitYukleme(BvkSicilType paramIslem);
		
		[OperationContract]
        BvkSicilType SabitYuklemeBorcDurumu(BvkSicilType paramIslem);
        
        [OperationContract]
        NumIlType IlListe(NumIlType pType);

        [OperationContract]
        NumIlceType IlceListe(NumIlceType pType);
		
		[OperationContract]
        SbtUyrukType UyrukListe(SbtUyrukType pType);
		
		[OperationContract]
        SbtSicilGrupType SicilGrupListe(SbtSicilGrupType pType);
		
		[OperationContract]
        SbtMeslekOdaType MeslekOdasiListe(SbtMeslekOdaType pType);
        
        /// <summary>
        /// TcNoKontrol and VergiNoKontrol reply with a long instead of a BvkSicilType, so the
        /// result is one number and none of the record's other fields come back.
        /// </summary>
        [OperationContract]
        long TcNoKontrol(BvkSicilType pType);

        [OperationContract]
        long VergiNoKontrol(BvkSicilType pType);

        /// <summary>
        /// Takes a bare long and returns a NumBagimsizBolumCL. IBvkTcKpsGuncellemeSV declares the
        /// same signature, and the same holds for IlceOkukskey above.
        /// </summary>
        [OperationContract]
        NumBagimsizBolumCL AdresNoOku(long paramAdresNo);

        [OperationContract]
        NumIlceType IlceOkukskey(NumIlceType pType);

        [OperationContract]
        BvkSicilPlakaType PlakaKayit(BvkSicilPlakaType pType);

        [OperationContract]
        BvkSicilPlakaType PlakaIptal(BvkSicilPlakaType pType);

        [OperationContract]
        BvkSicilPlakaType PlakaOkuKey(BvkSicilPlakaType pType);

        [OperationContract]
        BvkSicilPlakaType PlakaOkuId(BvkSicilPlakaType pType);

        /// <summary>
        /// Same signature as SicilPlakaListe in IBvkSicilPlakaSV. The two contracts are declared
        /// separately, so changing one leaves the other unchanged.
        /// </summary>
        [OperationContract]
        BvkSicilPlakaType SicilPlakaListe(BvkSicilPlakaType paramIslem);

        [OperationContract]
        BvkSicilType HacizListesi(BvkSicilType paramIslem);

        [OperationContract]
        RaporBvkSicilType SicilAdrestenAramaListe(RaporBvkSicilType pType);

        [OperationContract]
        BvkSicilType MahalleDoldur(BvkSicilType paramIslem);

        [OperationContract]
        BvkSicilType SokakDoldur(BvkSicilType paramIslem);

        [OperationContract]
        BvkSicilType BinaDoldur(BvkSicilType paramIslem);

        [OperationContract]
        BvkSicilType DaireDoldur(BvkSicilType paramIslem);

        /// <summary>
        /// SubeKayit, SubeIptal, SubeKoduOku and SubeTable all exchange BvkSicilType.
        /// IBvkSicilSubeAramaSV declares a separate SubeKoduOku on its own type.
        /// </summary>
        [OperationContract]
        BvkSicilType SubeKayit(BvkSicilType pType);

        [OperationContract]
        BvkSicilType SubeIptal(BvkSicilType pType);

        [OperationContract]
        BvkSicilType SubeKoduOku(BvkSicilType pType);

        [OperationContract]
        BvkSicilType SubeTable(BvkSicilType pType);

        [OperationContract]
        BvkSicilType TarihKontol(BvkSicilType pType);

    }
}
