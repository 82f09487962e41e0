/*
 * A WCF service contract built around BvkTebligatHacizBaslikType. Three further carrier types
 * (Gayrimenkul, Arac and Banka) each get a command-plus-object operation and a DataSet-returning
 * operation. Most operations return the carrier they were given. BorcDoldur and
 * TebligatHacizBorcDoldur return a DataTable, and several others return a DataSet, so a client
 * receives either a typed object or a serialized ADO.NET container. Report operations use
 * DestekHacizRaporType. SicilOkuKey uses BvkSicilOkuType, which the Ihtarname contract uses as
 * well.
 */
using Numarataj.Lib.CLib;
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract()]
    public interface IBvkTebligatHacizBaslikSV
    {
        [OperationContract()]
        BvkTebligatHacizBaslikType Islem(string komut, BvkTebligatHacizBaslikType pType);
        /// <summary>
        /// WCF can send a DataTable only when its TableName is set, because an unnamed table fails
        /// to serialize; the implementation must name every table it returns here and from
        /// TebligatHacizBorcDoldur.
        /// </summary>
        [OperationContract()]
        DataTable BorcDoldur(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        DataTable TebligatHacizBorcDoldur(BvkTebligatHacizBaslikType pType);
        /// <summary>
        /// IslemGayrimenkul, IslemArac and IslemBanka follow the Islem pattern with their own
        /// carrier types: each takes a command string and returns the type it received.
        /// </summary>
        [OperationContract()]
        BvkTebligatHacizBaslikGayrimenkulType IslemGayrimenkul(string komut, BvkTebligatHacizBaslikGayrimenkulType pType);
        [OperationContract()]
        DataSet GayrimenkulDoldur(BvkTebligatHacizBaslikGayrimenkulType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikAracType IslemArac(string komut, BvkTebligatHacizBaslikAracType pType);
        [OperationContract()]
        DataSet AracDoldur(BvkTebligatHacizBaslikAracType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikBankaType IslemBanka(string komut, BvkTebligatHacizBaslikBankaType pType);
        [OperationContract()]
        DataSet BankaDoldur(BvkTebligatHacizBaslikBankaType pType);
        /// <summary>
        /// RuhsatYazdir takes the Baslik carrier but returns a DataSet instead of the carrier.
        /// </summary>
        [OperationContract()]
        DataSet RuhsatYazdir(BvkTebligatHacizBaslikType paramIslem);
        [OperationContract()]
        BvkTebligatHacizBaslikType SicilIslem(string komut, BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        DestekHacizRaporType RaporSabitOku(DestekHacizRaporType pType);
        [OperationContract()]
        DestekHacizRaporType RaporSabitUpdate(DestekHacizRaporType pType);
        [OperationContract()]
        DestekHacizRaporType KurumRaporYaz(DestekHacizRaporType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType KurumRaporlariDoldur(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        DestekHacizRaporType KurumRaporOku(DestekHacizRaporType pType);
        [OperationContract()]
        DestekHacizRaporType KurumRaporOkuKey(DestekHacizRaporType pType);
        /// <summary>
        /// PostaUcretiTahakkukuKayit and PostaUcretiOkuma both take and return
        /// PostaUcretiTahakkukType, not the Baslik carrier.
        /// </summary>
        [OperationContract()]
        PostaUcretiTahakkukType PostaUcretiTahakkukuKayit(PostaUcretiTahakkukType pType);
        [OperationContract()]
        PostaUcretiTahakkukType PostaUcretiOkuma(PostaUcretiTahakkukType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType OkuSonKodu(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType ParametrelerOku(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType TebligSekliDoldur(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType KayitOku(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType KayitDetayOku(BvkTebligatHacizBaslikType pType);
        /// <summary>
        /// SicilOkuKey switches to BvkSicilOkuType, the same type that
        /// IBvkTebligatIhtarnameBaslikSV uses for its SicilOkuKey.
        /// </summary>
        [OperationContract()]
        BvkSicilOkuType SicilOkuKey(BvkSicilOkuType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType BorcOku(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType KayitYaz(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType KayitIptal(BvkTebligatHacizBaslikType pType);
        [OperationContract()]
        BvkTebligatHacizBaslikType KullaniciParametreKayitYaz(BvkTebligatHacizBaslikType pType);

        /// <summary>
        /// HacizVarakasiListesi uses its own list type in place of the Baslik carrier.
        /// </summary>
        [OperationContract()]
        HacizVarakasiListesiType HacizVarakasiListesi(HacizVarakasiListesiType pType);

        [OperationContract()]
        Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType);
        [OperationContract()]
        Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType);

        [OperationContract()]
        BvkTebligatHacizBaslikType PostaUcretiBeyanId(BvkTebligatHacizBaslikType pType);
        /// <summary>
        /// BildiriBilgileriDoldur, HacizKurumBilgileriDoldur, HacizBildiriKayit and
        /// BildiriVadeYillariOku all take only the carrier, so every key they need has to travel
        /// inside that object.
        /// </summary>
        [OperationContract()]
        BvkTebligatHacizBaslikType BildiriBilgileriDoldur(BvkTebligatHacizBaslikType pType);

        [OperationContract()]
        BvkTebligatHacizBaslikType HacizKurumBilgileriDoldur(BvkTebligatHacizBaslikType pType);

        [OperationContract()]
        BvkTebligatHacizBaslikType HacizBildiriKayit(BvkTebligatHacizBaslikType pType);

        [OperationContract()]
        BvkTebligatHacizBaslikType BildiriVadeYillariOku(BvkTebligatHacizBaslikType pType);
    }
}
