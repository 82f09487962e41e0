/*
 * Declares a WCF service contract built around BvkTebligatOdemeyeCagriBaslikType, which closely
 * mirrors IBvkTebligatOdemeBaslikSV. Most operations take one object and return the same type, so
 * results come back in a new copy rather than in the caller's instance. Many operation names match
 * the other contract, but the PostaUcretiTahakkuk, TebligatNo, TebligatBorcListesi, OkuSonIlanNo
 * and Ilanen operations have no counterpart here. Since both contracts use the same names with
 * different types, a client must call through the proxy of the right contract.
 */
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CInterface;
using SabitTanitimlar.Lib.CInterface;
using System.Data;
using System.ServiceModel;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    /// <summary>
    /// Only methods marked [OperationContract] are reachable by clients.
    /// </summary>
    [ServiceContract]
    public interface IBvkTebligatOdemeyeCagriBaslikSV
    {
        /// <summary>
        /// Like Islem on the other header contract, the string is passed unchecked and its meaning
        /// is set by the implementation.
        /// </summary>
        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType Islem(string komut, BvkTebligatOdemeyeCagriBaslikType pType);

        /// <summary>
        /// Any DataTable returned must be named on the service side to serialize.
        /// </summary>
        [OperationContract]
        DataTable BorcDoldur(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        DataTable TebligatOdemeBorcDoldur(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        DataSet RaporYazdir(BvkTebligatOdemeyeCagriBaslikType paramIslem);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType TebligSekliDoldur(BvkTebligatOdemeyeCagriBaslikType paramIslem);

        /// <summary>
        /// These report operations and the KurumRapor ones use DestekOdemeyeCagriRaporType, not
        /// DestekOdemeRaporType.
        /// </summary>
        [OperationContract]
        DestekOdemeyeCagriRaporType RaporSabitOku(DestekOdemeyeCagriRaporType pType);

        [OperationContract]
        DestekOdemeyeCagriRaporType RaporSabitUpdate(DestekOdemeyeCagriRaporType pType);

        [OperationContract]
        OdemeyeCagriSicilType SicilIslem(string komut, OdemeyeCagriSicilType pType);

        [OperationContract]
        DestekOdemeyeCagriRaporType KurumRaporYaz(DestekOdemeyeCagriRaporType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KurumRaporlariDoldur(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        DestekOdemeyeCagriRaporType KurumRaporOku(DestekOdemeyeCagriRaporType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType SabitYukleme(BvkTebligatOdemeyeCagriBaslikType paramIslem);

        /// <summary>
        /// Same type and name as SicilOkuKey on IBvkTebligatOdemeBaslikSV.
        /// </summary>
        [OperationContract]
        BvkSicilOkuType SicilOkuKey(BvkSicilOkuType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KullaniciParametreIslem(string komut, BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        DataSet RuhsatYazdir(BvkTebligatOdemeyeCagriBaslikType paramIslem);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType OdemeyeCagriTopluGonderim(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        TopluIptalOdemeyeCagriType TopluIptalSorgula(TopluIptalOdemeyeCagriType pType);

        [OperationContract]
        TopluIptalOdemeyeCagriType TopluIptalIslemi(TopluIptalOdemeyeCagriType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType OkuSonKodu(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType OdemeyeCagriParametrelerOku(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KayitOku(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KayitDetayOku(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType BorcOku(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KayitYaz(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KayitIptal(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType KullaniciParametreKayitYaz(BvkTebligatOdemeyeCagriBaslikType pType);

        [OperationContract]
        OdemeyeCagriListesiType OdemeyeCagriListesi(OdemeyeCagriListesiType pType);

        /// <summary>
        /// Teblig_IadeGirisiType is shared with IBvkTebligatOdemeBaslikSV, so both contracts
        /// exchange the same object shape for these two calls.
        /// </summary>
        [OperationContract]
        Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType);

        [OperationContract]
        Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType);

        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType PostaUcretiBeyanId(BvkTebligatOdemeyeCagriBaslikType pType);

        /// <summary>
        /// Adding, removing or renaming an operation changes the published contract and can break
        /// existing clients.
        /// </summary>
        [OperationContract]
        BvkTebligatOdemeyeCagriBaslikType SicilSonTebligat(BvkTebligatOdemeyeCagriBaslikType pType);
    }
}
