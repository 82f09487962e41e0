/*
 * Declares a WCF service contract built around BvkTebligatOdemeBaslikType, with a few operations
 * on other types. Most operations take one object and return the same type: the client fills
 * fields, sends the object and reads results from the returned copy. Over a WCF channel both
 * directions are serialized, so the caller's own instance is not changed in place. Some operations
 * return a DataTable or DataSet instead, and three take a string before the object. The contract
 * fixes only names and shapes; the implementing service decides what each call does.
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
    /// WCF exposes this interface as an endpoint contract only because of [ServiceContract], and
    /// each method below is callable only because it carries [OperationContract].
    /// </summary>
    [ServiceContract]
    public interface IBvkTebligatOdemeBaslikSV
    {
        /// <summary>
        /// The string travels with the object unchecked by the contract; which values it accepts is
        /// decided by the implementing service.
        /// </summary>
        [OperationContract]
        BvkTebligatOdemeBaslikType Islem(string komut, BvkTebligatOdemeBaslikType pType);

        /// <summary>
        /// A DataTable sent as a WCF reply needs a table name set on the service side, or the reply
        /// fails to serialize.
        /// </summary>
        [OperationContract]
        DataTable BorcDoldur(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        DataTable TebligatOdemeBorcDoldur(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        DataSet RaporYazdir(BvkTebligatOdemeBaslikType paramIslem);

        [OperationContract]
        BvkTebligatOdemeBaslikType SabitYukleme(BvkTebligatOdemeBaslikType paramIslem);

        [OperationContract]
        BvkTebligatOdemeBaslikType TebligatNo(BvkTebligatOdemeBaslikType paramIslem);

        [OperationContract]
        BvkTebligatOdemeBaslikType TebligSekliDoldur(BvkTebligatOdemeBaslikType pType);

        /// <summary>
        /// RaporSabitOku, RaporSabitUpdate, KurumRaporYaz and KurumRaporOku share
        /// DestekOdemeRaporType rather than the header type.
        /// </summary>
        [OperationContract]
        DestekOdemeRaporType RaporSabitOku(DestekOdemeRaporType pType);

        [OperationContract]
        DestekOdemeRaporType RaporSabitUpdate(DestekOdemeRaporType pType);

        [OperationContract]
        BvkSicilOkuType SicilOkuKey(BvkSicilOkuType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KullaniciParametreIslem(string komut, BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        OdemeSicilType SicilIslem(string komut, OdemeSicilType pType);

        [OperationContract]
        DataSet RuhsatYazdir(BvkTebligatOdemeBaslikType paramIslem);

        [OperationContract]
        BvkTebligatOdemeBaslikType TebligatBorcListesi(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType OdemeEmriTopluGonderim(BvkTebligatOdemeBaslikType pType);

        /// <summary>
        /// Both PostaUcreti operations exchange PostaUcretiTahakkukType, which is separate from the
        /// header type.
        /// </summary>
        [OperationContract]
        PostaUcretiTahakkukType PostaUcretiTahakkukuKayit(PostaUcretiTahakkukType pType);

        [OperationContract]
        PostaUcretiTahakkukType PostaUcretiOkuma(PostaUcretiTahakkukType pType);

        [OperationContract]
        DestekOdemeRaporType KurumRaporYaz(DestekOdemeRaporType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KurumRaporlariDoldur(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        DestekOdemeRaporType KurumRaporOku(DestekOdemeRaporType pType);

        /// <summary>
        /// The query and the action share TopluIptalOdemeEmriType, so a returned object can be
        /// passed straight into the other call.
        /// </summary>
        [OperationContract]
        TopluIptalOdemeEmriType TopluIptalSorgula(TopluIptalOdemeEmriType pType);

        [OperationContract]
        TopluIptalOdemeEmriType TopluIptalIslemi(TopluIptalOdemeEmriType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType OkuSonKodu(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType OdemeEmriParametrelerOku(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KayitOku(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KayitDetayOku(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType BorcOku(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KayitYaz(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KayitIptal(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType KullaniciParametreKayitYaz(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        OdemeEmriListesiType OdemeEmriListesi(OdemeEmriListesiType pType);

        [OperationContract]
        Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType);

        [OperationContract]
        Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType PostaUcretiBeyanId(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType SicilSonTebligat(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType OkuSonIlanNo(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType IlanenTebligatBorcOku(BvkTebligatOdemeBaslikType pType);

        [OperationContract]
        BvkTebligatOdemeBaslikType IlanenTebligatKayitOku(BvkTebligatOdemeBaslikType pType);

        /// <summary>
        /// Renaming any operation here changes its WCF operation name and breaks clients built
        /// against this contract.
        /// </summary>
        [OperationContract]
        BvkTebligatOdemeBaslikType KayitKonumlanIlanen(string komut, BvkTebligatOdemeBaslikType pType);
    }
}
