/*
 * A WCF service contract in which most operations take a filled BvkTebligatBeyanaCagriBaslikType
 * and return the same type, so a client sends one object and gets one back instead of separate
 * values. Several operations use other carrier types instead: DestekBeyanaCagriRaporType,
 * BeyanaCagriSicilType, BeyanaCagriListesiType and Teblig_IadeGirisiType. Each of these also goes
 * in and comes back as the same type. Islem and SicilIslem put a command string in front of the
 * object. Every parameter and return type must be serializable by WCF for a call to reach the
 * service.
 */
using Numarataj.Lib.CLib;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    /// <summary>
    /// WCF requires each operation name in a contract to be unique, so an overload of any method
    /// here needs its own Name set in OperationContract.
    /// </summary>
    [ServiceContract()]
    public interface IBvkTebligatBeyanaCagriBaslikSV
    {
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType SabitYukleme(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType DetayOku(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType KayitDetayOku(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType OkuSonKodu(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType KayitOku(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType KayitYaz(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType KayitIptal(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType BeyanCagriParametrelerOku(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType KullaniciParametreKayitYaz(BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType TebligSekliDoldur(BvkTebligatBeyanaCagriBaslikType pType);
        /// <summary>
        /// The command-driven counterpart of the single-purpose operations above; komut is passed
        /// as given.
        /// </summary>
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType Islem(string komut, BvkTebligatBeyanaCagriBaslikType pType);
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType KurumRaporlariDoldur(BvkTebligatBeyanaCagriBaslikType pType);
        /// <summary>
        /// The four report operations take and return DestekBeyanaCagriRaporType, not the Baslik
        /// carrier.
        /// </summary>
        [OperationContract()]
        DestekBeyanaCagriRaporType RaporSabitOku(DestekBeyanaCagriRaporType pType);
        [OperationContract()]
        DestekBeyanaCagriRaporType RaporSabitUpdate(DestekBeyanaCagriRaporType pType);
        [OperationContract()]
        DestekBeyanaCagriRaporType KurumRaporOku(DestekBeyanaCagriRaporType pType);
        [OperationContract()]
        DestekBeyanaCagriRaporType KurumRaporYaz(DestekBeyanaCagriRaporType pType);
        [OperationContract()]
        BeyanaCagriSicilType SicilIslem(string komut,BeyanaCagriSicilType pType);
        [OperationContract()]
        BeyanaCagriSicilType SicilOkuKey(BeyanaCagriSicilType pType);
        [OperationContract()]
        BeyanaCagriListesiType BeyanaCagriListesi(BeyanaCagriListesiType pType);

        /// <summary>
        /// These two signatures also appear in IBvkTebligatHacizBaslikSV and
        /// IBvkTebligatIhtarnameBaslikSV, so a change to Teblig_IadeGirisiType reaches all three
        /// contracts.
        /// </summary>
        [OperationContract()]
        Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType);
        [OperationContract()]
        Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType);

        /// <summary>
        /// PostaUcretiBeyanId also exists in the other two Baslik contracts, each typed to that
        /// contract's own carrier.
        /// </summary>
        [OperationContract()]
        BvkTebligatBeyanaCagriBaslikType PostaUcretiBeyanId(BvkTebligatBeyanaCagriBaslikType pType);

    }
}
