/*
 * A WCF service contract centred on BvkTebligatIhtarnameBaslikType, which most operations take and
 * return. DestekRaporType serves the report operations, TopluIptalIhbarnameType the two TopluIptal
 * operations, and VergiIhbarnamesiListesiType the listing. Teblig_IadeGirisiType is shared with
 * the other two Baslik contracts. Data queries return a DataTable or DataSet, and IdareiYaziIdBul
 * returns a bare long. Islem and KullaniciParametreIslem are the command-driven entries.
 */
using Numarataj.Lib.CLib;
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract()]
    public interface IBvkTebligatIhtarnameBaslikSV
    {
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType Islem(string komut, BvkTebligatIhtarnameBaslikType pType);
        /// <summary>
        /// The same DataTable rule applies here and to TebligatIhtarnameBorcDoldur: without a
        /// TableName, WCF cannot serialize the table.
        /// </summary>
        [OperationContract()]
        DataTable BorcDoldur(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType BorcOku(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        DataTable TebligatIhtarnameBorcDoldur(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        DataSet RuhsatYazdir(BvkTebligatIhtarnameBaslikType paramIslem);
        /// <summary>
        /// IdareiYaziIdBul is the only operation that sends more than the carrier: it adds a long
        /// id and a table-name string and returns a long. WCF carries primitive arguments and
        /// results directly, so no wrapper type is needed.
        /// </summary>
        [OperationContract()]
        long IdareiYaziIdBul(BvkTebligatIhtarnameBaslikType pType, long paramID, string paramTabloAdi);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType SabitYukleme(BvkTebligatIhtarnameBaslikType paramIslem);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType TebligatBorcListesi(BvkTebligatIhtarnameBaslikType pType);
        /// <summary>
        /// Shares BvkSicilOkuType with SicilOkuKey in IBvkTebligatHacizBaslikSV.
        /// </summary>
        [OperationContract()]
        BvkSicilOkuType SicilOkuKey(BvkSicilOkuType pType);

        /// <summary>
        /// KullaniciParametreIslem takes a command the way Islem does, while
        /// KullaniciParametreKayitYaz further down takes only the carrier.
        /// </summary>
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KullaniciParametreIslem(string komut, BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        DestekRaporType RaporSabitOku(DestekRaporType pType);
        [OperationContract()]
        DestekRaporType RaporSabitUpdate(DestekRaporType pType);
        [OperationContract()]
        DestekRaporType KurumRaporYaz(DestekRaporType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KurumRaporlariDoldur(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        DestekRaporType KurumRaporOku(DestekRaporType pType);
        /// <summary>
        /// TopluIptalSorgula and TopluIptalIslemi both take and return TopluIptalIhbarnameType.
        /// </summary>
        [OperationContract()]
        TopluIptalIhbarnameType TopluIptalSorgula(TopluIptalIhbarnameType pType);
        [OperationContract()]
        TopluIptalIhbarnameType TopluIptalIslemi(TopluIptalIhbarnameType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType OkuSonKodu(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType IhbarnameParametrelerOku(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType TebligSekliDoldur(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KayitOku(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KayitDetayOku(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KayitYaz(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KayitIptal(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KullaniciParametreKayitYaz(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        VergiIhbarnamesiListesiType IhbarnameListesi(VergiIhbarnamesiListesiType pType);
        [OperationContract()]
        Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType);
        [OperationContract()]
        Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType);

        [OperationContract()]
        BvkTebligatIhtarnameBaslikType PostaUcretiBeyanId(BvkTebligatIhtarnameBaslikType pType);
        
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType SicilSonTebligat(BvkTebligatIhtarnameBaslikType pType);

        /// <summary>
        /// KayitOkuBaslikId and BarkodNoIleTebligatBul take only the carrier, as KayitOku does, so
        /// the lookup key has to travel inside the object.
        /// </summary>
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType KayitOkuBaslikId(BvkTebligatIhtarnameBaslikType pType);
        [OperationContract()]
        BvkTebligatIhtarnameBaslikType BarkodNoIleTebligatBul(BvkTebligatIhtarnameBaslikType pType);
    }
}
