/*
 * Declares a WCF contract built around TopluHacizBildirisiBaslikType. Most operations take that
 * object and return it, so the client reads results from the returned copy. SicilOkuKey instead
 * exchanges HacizBildiriSicilType, and HacizListesi exchanges TopluHacizBildirisiListesiType.
 * KayitKonumlan is the only operation that also takes a string. Unlike the other header contracts,
 * nothing here returns a DataTable or DataSet; every result is a typed object.
 */
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CInterface;
using System.ServiceModel;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface ITopluHacizBildirisiBaslikSV
    {
        /// <summary>
        /// Request and reply share one type, so the same object can be filled, sent and reused for
        /// the next call.
        /// </summary>
        [OperationContract]
        TopluHacizBildirisiBaslikType KurumDoldur(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        HacizBildiriSicilType SicilOkuKey(HacizBildiriSicilType pType);

        [OperationContract]
        TopluHacizBildirisiListesiType HacizListesi(TopluHacizBildirisiListesiType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType ParametreleriOku(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType OkuSonKodu(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType KayitYaz(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType DetayOku(TopluHacizBildirisiBaslikType pType);

        /// <summary>
        /// The string is passed to the service unchecked; its accepted values come from the
        /// implementation.
        /// </summary>
        [OperationContract]
        TopluHacizBildirisiBaslikType KayitKonumlan(string komut, TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType TekliBildiriBaslikIdOku(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType KayitOku(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType KayitIptal(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType BildiriListesi(TopluHacizBildirisiBaslikType pType);

        [OperationContract]
        TopluHacizBildirisiBaslikType KurumRaporOku(TopluHacizBildirisiBaslikType pType);

        /// <summary>
        /// Like the other operations, it exists for clients only while marked [OperationContract];
        /// renaming it breaks existing clients.
        /// </summary>
        [OperationContract]
        TopluHacizBildirisiBaslikType KurumRaporYaz(TopluHacizBildirisiBaslikType pType);
    }
}
