/*
 * Declares a WCF contract of listing and reporting operations. Most list calls take a criteria
 * object, either TebligatBorcListesiSorguKriteri or TebligatListesiSorguKriteri, and return a
 * DataTable or DataSet. The later report operations instead exchange a RaporType or
 * BeyanaCagriRaportType, taking and returning the same type. Two operations take no argument at
 * all. Some operations repeat signatures found on the header contracts.
 */
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;
using Tebligat.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [ServiceContract]
    public interface IBvkTebligatRaporlarSV
    {
        /// <summary>
        /// Note which criteria type each list takes: the two types are not interchangeable across
        /// these operations.
        /// </summary>
        [OperationContract]
        DataTable TebligatGenelListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataTable IhbarnameOdemeHacizListesi(TebligatListesiSorguKriteri kriter);

        [OperationContract]
        DataTable VergiGrubuAnaliz(TebligatListesiSorguKriteri kriter);

        [OperationContract]
        DataTable HacizCetveliListesi(TebligatListesiSorguKriteri kriter);

        [OperationContract]
        SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType ParamType);

        /// <summary>
        /// Parameterless operation: the request message carries no body data, and the result
        /// depends only on the service side.
        /// </summary>
        [OperationContract]
        DataTable VergiKalemDoldur();

        [OperationContract]
        DataTable KullaniciDoldur();

        /// <summary>
        /// Same name and signature as KullaniciParametreIslem on IBvkTebligatOdemeBaslikSV; the
        /// string is passed unchecked.
        /// </summary>
        [OperationContract]
        BvkTebligatOdemeBaslikType KullaniciParametreIslem(string komut, BvkTebligatOdemeBaslikType pType);

        /// <summary>
        /// Takes BvkSicilType, unlike the header contracts, whose SicilOkuKey uses BvkSicilOkuType.
        /// </summary>
        [OperationContract]
        BvkSicilType SicilOkuKey(BvkSicilType kriter);

        /// <summary>
        /// DataSet results may hold several tables; each table's name must be set for WCF
        /// serialization.
        /// </summary>
        [OperationContract]
        DataSet BorcListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet VergiIhbarnamesiGonderileceklerListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet TebligatBorcListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet VergiIhbarnamesiTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet OdemeEmriTopluGonderim(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet TebligatOdemeEmriListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet OdemeEmriTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet TebligatOdemeyeCagriListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet OdemeyeCagriTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet TebligatHacizVarakasiListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet HacizVarakasiTebligGirisListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataSet HacizVarakasiBankaGirisListesi(TebligatBorcListesiSorguKriteri kriter);

        [OperationContract]
        DataTable IcraKutukListesi(TebligatBorcListesiSorguKriteri kriter);

        /// <summary>
        /// From here most operations use RaporType as both request and reply, so results return in
        /// a new object.
        /// </summary>
        [OperationContract]
        RaporType TebligatGonderilenBorclarinDurumu(RaporType pType);

        [OperationContract]
        RaporType TebligatGonderilenBorclarinIptalDurumu(RaporType pType);

        /// <summary>
        /// The two BeyanaCagri operations exchange BeyanaCagriRaportType.
        /// </summary>
        [OperationContract]
        BeyanaCagriRaportType BeyanaCagriSabitYukleme(BeyanaCagriRaportType pType);

        [OperationContract]
        BeyanaCagriRaportType BeyanaCagriListesi(BeyanaCagriRaportType pType);

        [OperationContract]
        RaporType TebligatGenelRaporListesi(RaporType pType);

        [OperationContract]
        RaporType TebligatGenelBorcDurumu(RaporType pType);

        [OperationContract]
        RaporType GenelBorcDurumu(RaporType pType);

        [OperationContract]
        RaporType TebligatPusulaListesi(RaporType pType);

        [OperationContract]
        RaporType GenelParametreOku(RaporType pType);

        [OperationContract]
        RaporType ZamanAsimiListesi(RaporType pType);

        [OperationContract]
        RaporType RapVadeYilinaGoreBorcListe(RaporType pType);
        
    [OperationContract]
        RaporType VergiGrubuBorcDurumuAnalizi(RaporType pType);
    }
}
