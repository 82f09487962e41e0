/*
 * Declares the WCF service contracts clients use to reach these services, where each method marked
 * OperationContract is one callable operation. Most operations return the same type as their
 * request object, which carries inputs in and results, status and lists back out. The EMobil
 * contract instead pairs separate input and output types, and most report contract operations
 * return a DataTable. Over a WCF channel the result is a newly deserialized object, so callers
 * must use the return value rather than expect their argument to change. Operation names,
 * parameter names and types form the wire contract, so renaming or retyping them breaks existing
 * clients.
 */
using System;
using System.Data;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;

namespace SabitTanitimlar.Lib.CInterface
{
    #region EMobil Arayüzü

    /// <summary>
    /// Unlike the other contracts, each operation here takes a type ending in G and returns a
    /// different type ending in C, so inputs and outputs are separate shapes. All of them are
    /// written fully qualified from the EMobil.Type namespace, which no using directive imports.
    /// </summary>
    [ServiceContract]
    public interface IEMobilSabitTanitimlarSV
    {
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeCType BolgeList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarFiyatGrubuListeCType FiyatGrubuList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarFiyatGrubuListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiOkuCType VergiKalemiOkuKey(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiOkuGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType VergiKalemiFiyatlari(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarKullanimTuruListeCType KullanimTuruList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarKullanimTuruListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarInsaatMaliyetBedeliCType MaliyetBedeliList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarInsaatMaliyetBedeliGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarMahalleListeCType MahalleList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarMahalleListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarCsbmListeCType CsbmFiyatList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarCsbmListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarAraziTipiListeCType AraziTipiListeList(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarAraziTipiListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarAraziFiyatListeCType AraziFiyatListe(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarAraziFiyatListeGType pType);
        [OperationContract]
        SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType GrupDereceFiyatListe(SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarCtvGrupDereceFiyatListeGType pType);        
    }
    #endregion EMobil Arayüzü

    #region SbtArsaAraziFiyatArtisSV Arayüzü
    /// <summary>
    /// Reads go through SbtArsaAraziFiyatArtisType, but the two Kayit operations take and return
    /// SbtMahalleCsbmFiyatlariType and SbtAraziTipiFiyatlariType. A caller cannot pass a read
    /// result straight back and must build the matching type.
    /// </summary>
    [ServiceContract]
    public interface ISbtArsaAraziFiyatArtisSV
    {
        [OperationContract]
        SbtArsaAraziFiyatArtisType OkuKey(SbtArsaAraziFiyatArtisType pType);
        [OperationContract]
        SbtArsaAraziFiyatArtisType MahalleOku(SbtArsaAraziFiyatArtisType pType);
        [OperationContract]
        SbtMahalleCsbmFiyatlariType MahalleKayit(SbtMahalleCsbmFiyatlariType pType);
        [OperationContract]
        SbtArsaAraziFiyatArtisType AraziOku(SbtArsaAraziFiyatArtisType pType);
        [OperationContract]
        SbtAraziTipiFiyatlariType AraziKayit(SbtAraziTipiFiyatlariType pType);
    }
    #endregion SbtArsaAraziFiyatArtisSV Arayüzü

    #region SbtBirimSV Arayüzü

    /// <summary>
    /// Every operation here takes and returns SbtBirimType, so adding a field to that type changes
    /// the messages of all nine operations at once.
    /// </summary>
    [ServiceContract]
    public interface ISbtBirimSV
    {
        [OperationContract]
        SbtBirimType VeriKontrol(SbtBirimType pType);
        [OperationContract]
        SbtBirimType OkId(SbtBirimType pType);
        [OperationContract]
        SbtBirimType OkuKey(SbtBirimType pType);
        [OperationContract]
        SbtBirimType Kayit(SbtBirimType pType);
        [OperationContract]
        SbtBirimType OkuSonKod(SbtBirimType pType);
        [OperationContract]
        SbtBirimType Iptal(SbtBirimType pType);
        /// <summary>
        /// The komut string picks what is done with pType. The contract places no limit on its
        /// values, so nothing at the contract level rejects an unexpected string.
        /// </summary>
        [OperationContract]
        SbtBirimType Islem(string komut, SbtBirimType pType);
        [OperationContract]
        SbtBirimType Liste(SbtBirimType pType);
        /// <summary>
        /// The parameter is named paramIslem rather than pType as elsewhere. WCF uses parameter
        /// names as message element names, so renaming it changes the wire message and breaks
        /// existing clients.
        /// </summary>
        [OperationContract]
        SbtBirimType BirimDoldur(SbtBirimType paramIslem);
    }
    #endregion SbtBirimSV Arayüzü

    #region SbtEczaneSV Arayüzü

    /// <summary>
    /// BolgeDoldur here takes SbtEczaneType rather than SbtBolgeType, so it is a different
    /// operation from ITntBolgeSV.BolgeDoldur despite the shared name.
    /// </summary>
    [ServiceContract]
    public interface ISbtEczaneSV
    {
        [OperationContract]
        SbtEczaneType Islem(string komut, SbtEczaneType pType);
        [OperationContract]
        SbtEczaneType Liste(SbtEczaneType pType);
        [OperationContract]
        SbtEczaneType BolgeDoldur(SbtEczaneType pType);
    }
    #endregion SbtEczaneSV Arayüzü

    #region SbtEkTahakkukVergiKalemiSV Arayüzü

    /// <summary>
    /// cbYukle is the one operation here whose result is not the request type; it returns
    /// CLib.GelirBeyanListe, which resolves to SabitTanitimlar.Lib.CLib from inside this namespace.
    /// The same four operation names appear in ITntBeyanTipiVergiKalemiSV with a different request
    /// type.
    /// </summary>
    [ServiceContract()]
    public interface ISbtEkTahakkukVergiKalemiSV
    {
        [OperationContract()]
        CLib.GelirBeyanListe cbYukle(SbtEkTahakkukVergiKalemType pType);

        [OperationContract()]
        SbtEkTahakkukVergiKalemType VergiKalemiOku(SbtEkTahakkukVergiKalemType pType);

        [OperationContract()]
        SbtEkTahakkukVergiKalemType BeyanTipiOku(SbtEkTahakkukVergiKalemType pType);

        [OperationContract()]
        SbtEkTahakkukVergiKalemType Kayit(SbtEkTahakkukVergiKalemType pType);
    }
    #endregion SbtEkTahakkukVergiKalemiSV Arayüzü

    #region SbtKulaniciVergiKalemleriSV Arayüzü

    /// <summary>
    /// All four operations take and return SbtKulaniciVergiKalemleriType. Kullanicilar names its
    /// parameter paramIslem, and that name is its message element name on the wire.
    /// </summary>
    [ServiceContract]
    public interface ISbtKulaniciVergiKalemleriSV
    {
        [OperationContract]
        SbtKulaniciVergiKalemleriType Kullanicilar(SbtKulaniciVergiKalemleriType paramIslem);

        [OperationContract]
        SbtKulaniciVergiKalemleriType VergiKalemiOku(SbtKulaniciVergiKalemleriType pType);

        [OperationContract]
        SbtKulaniciVergiKalemleriType KullaniciOku(SbtKulaniciVergiKalemleriType pType);

        [OperationContract]
        SbtKulaniciVergiKalemleriType Kayit(SbtKulaniciVergiKalemleriType pType);
    }
    #endregion SbtKulaniciVergiKalemleriSV Arayüzü

    #region SbtKullanimAmaciSV Arayüzü

    /// <summary>
    /// Has the same six operation names as ISbtTapuRayicGidecegiYerSV. ListeTable returns the
    /// request type, not a DataTable as the report contract's list operations do.
    /// </summary>
    [ServiceContract]
    public interface ISbtKullanimAmaciSV
    {
        [OperationContract]
        SbtKullanimAmaciType OkuId(SbtKullanimAmaciType pType);
        [OperationContract]
        SbtKullanimAmaciType OkuKey(SbtKullanimAmaciType pType);
        [OperationContract]
        SbtKullanimAmaciType Kayit(SbtKullanimAmaciType pType);
        [OperationContract]
        SbtKullanimAmaciType Iptal(SbtKullanimAmaciType pType);
        [OperationContract]
        SbtKullanimAmaciType Islem(string komut, SbtKullanimAmaciType pType);
        [OperationContract]
        SbtKullanimAmaciType ListeTable(SbtKullanimAmaciType pType);
    }
    #endregion SbtKullanimAmaciSV Arayüzü

    #region SbtListelerSV Arayüzü

    /// <summary>
    /// Four list operations share SbtListelerType as request and result, so a field added for one
    /// list appears in the messages of all four.
    /// </summary>
    [ServiceContract()]
    public interface ISbtListelerSV
    {
        [OperationContract()]
        SbtListelerType InsaatTuruListesi(SbtListelerType pType);

        [OperationContract()]
        SbtListelerType InsaatSinifiListesi(SbtListelerType pType);

        [OperationContract()]
        SbtListelerType AraziKoduListesi(SbtListelerType pType);

        [OperationContract()]
        SbtListelerType KullanimTuruListesi(SbtListelerType pType);

    }
    #endregion SbtListelerSV Arayüzü

    #region SbtSokakFiyatKopyalamaSV Arayüzü
    /// <summary>
    /// Operations take and return SokakFiyatKopyaType, declared in this namespace; the CInterface
    /// prefix resolves to that same class.
    /// </summary>
    [ServiceContract()]
    public interface ISbtSokakFiyatKopyalamaSV
    {
        [OperationContract()]
        CInterface.SokakFiyatKopyaType Kayit(CInterface.SokakFiyatKopyaType paramIslem);

        [OperationContract()]
        CInterface.SokakFiyatKopyaType SabitYukleme(CInterface.SokakFiyatKopyaType pType);

        [OperationContract()]
        CInterface.SokakFiyatKopyaType CsbmDoldur(CInterface.SokakFiyatKopyaType pType);
    }
    #endregion SbtSokakFiyatKopyalamaSV Arayüzü

    #region SbtTapuRayicGidecegiYerSV Arayüzü

    /// <summary>
    /// Has the same six operation names as ISbtKullanimAmaciSV, each taking and returning
    /// TapuRayicGidecegiYerType.
    /// </summary>
    [ServiceContract]
    public interface ISbtTapuRayicGidecegiYerSV
    {
        [OperationContract]
        TapuRayicGidecegiYerType OkuId(TapuRayicGidecegiYerType pType);
        [OperationContract]
        TapuRayicGidecegiYerType OkuKey(TapuRayicGidecegiYerType pType);
        [OperationContract]
        TapuRayicGidecegiYerType Kayit(TapuRayicGidecegiYerType pType);
        [OperationContract]
        TapuRayicGidecegiYerType Iptal(TapuRayicGidecegiYerType pType);
        [OperationContract]
        TapuRayicGidecegiYerType Islem(string komut, TapuRayicGidecegiYerType pType);
        [OperationContract]
        TapuRayicGidecegiYerType ListeTable(TapuRayicGidecegiYerType pType);
    }
    #endregion SbtTapuRayicGidecegiYerSV Arayüzü

    #region SbtUsulsuzlukFiyatlariSV Arayüzü

    [ServiceContract()]
    public interface ISbtUsulsuzlukFiyatlariSV
    {
        [OperationContract()]
        SbtIUsulsuzlukFiyatlariType DataYukle(SbtIUsulsuzlukFiyatlariType pType);

        [OperationContract()]
        SbtIUsulsuzlukFiyatlariType Kayit(SbtIUsulsuzlukFiyatlariType pType);

        [OperationContract()]
        SbtIUsulsuzlukFiyatlariType SabitYukleme(SbtIUsulsuzlukFiyatlariType pType);
    }
    #endregion SbtUsulsuzlukFiyatlariSV Arayüzü

    #region SbtYonSemaPersonelSV Arayüzü

    /// <summary>
    /// Seven operations, all taking and returning SbtYonSemaPersonelType, including BirimTable and
    /// SicilTable, which return that type rather than a DataTable.
    /// </summary>
    [ServiceContract]
    public interface ISbtYonSemaPersonelSV
    {
        [OperationContract]
        SbtYonSemaPersonelType OkuId(SbtYonSemaPersonelType pType);
        [OperationContract]
        SbtYonSemaPersonelType Kayit(SbtYonSemaPersonelType pType);
        [OperationContract]
        SbtYonSemaPersonelType Iptal(SbtYonSemaPersonelType pType);
        [OperationContract]
        SbtYonSemaPersonelType ListeTable(SbtYonSemaPersonelType pType);
        [OperationContract]
        SbtYonSemaPersonelType BirimTable(SbtYonSemaPersonelType pType);
        [OperationContract]
        SbtYonSemaPersonelType SicilOku(SbtYonSemaPersonelType pType);
        [OperationContract]
        SbtYonSemaPersonelType SicilTable(SbtYonSemaPersonelType pType);
    }
    #endregion SbtYonSemaPersonelSV Arayüzü

    #region SbtYonSemaSV Arayüzü

    /// <summary>
    /// Nine operations over SbtYonSemaType, all but KayitKonumlan returning that type.
    /// </summary>
    [ServiceContract]
    public interface ISbtYonSemaSV
    {
        [OperationContract]
        SbtYonSemaType OkuId(SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType OkuViewId(SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType OkuViewTamKodu(SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType OkuKey(SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType Kayit(SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType Iptal(SbtYonSemaType pType);
        /// <summary>
        /// This is the only operation in this file returning a long and the only one with three
        /// parameters. pKomut and a are plain strings the contract does not constrain, and their
        /// names are their message element names on the wire.
        /// </summary>
        [OperationContract]
        long KayitKonumlan(string pKomut, string a, SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType YonSemaTable(SbtYonSemaType pType);
        [OperationContract]
        SbtYonSemaType IptalTable(SbtYonSemaType pType);

    }
    #endregion SbtYonSemaSV Arayüzü

    #region SrvRapor Arayüzü

    /// <summary>
    /// Every operation but BeyanTipi returns a DataTable. A DataTable sent through WCF needs its
    /// TableName set, because its XML serialization fails without one, so each result must be named
    /// before it is returned.
    /// </summary>
    [ServiceContract()]
    public interface ISrvRapor
    {
        [OperationContract()]
        DataTable UnvanListesi(UnvanListesiType gType);
        [OperationContract()]
        DataTable GorevListesi(GorevListesiType gType);
        [OperationContract()]
        DataTable GorevYeriListesi(GorevYeriListesiType gType);
        [OperationContract()]
        DataTable GorevSinifListesi(GorevSinifListesiType gType);
        [OperationContract()]
        DataTable FaaliyetTuruListesi(FaaliyetTuruListesiType gType);
        [OperationContract()]
        DataTable MeslekListesi(MeslekListesiType gType);
        [OperationContract()]
        DataTable SicilGrupListesi(SicilGrupListesiType gType);
        [OperationContract()]
        DataTable SikayetTuruListesi(SikayetTuruListesiType gType);
        [OperationContract()]
        DataTable UyrukListesi(UyrukListesiType gType);
        [OperationContract()]
        DataTable CezaMaddesiListesi(CezaMaddesiListesiType gType);
        [OperationContract()]
        DataTable KabahatlerMaddesiListesi(KabahatlerMaddesiListesiType gType);
        [OperationContract()]
        DataTable AracMarkaListesi(AracMarkaListesiType gType);
        [OperationContract()]
        DataTable MeslekOdaListesi(MeslekOdaListesiType gType);
        [OperationContract()]
        DataTable ResmiTatilListesi(ResmiTatilListesiType gType);
        [OperationContract()]
        DataTable BolgeListesi(BolgeListesiType gType);
        [OperationContract()]
        DataTable BankaListesi(BankaListesiType gType);
        [OperationContract()]
        DataTable FiyatGrubuListesi(FiyatGrubuListesiType gType);
        [OperationContract()]
        DataTable VergiKalemiListesi(VergiKalemiListesiType gType);
        /// <summary>
        /// Takes BeyanTipiType, the same input as VergiKalemiFiyatlariListesi and BeyanTipi, so
        /// these three share one request shape.
        /// </summary>
        [OperationContract()]
        DataTable BeyanTipiVergiKalemiListesi(BeyanTipiType gType);
        [OperationContract()]
        DataTable InsaatTuruSabitleriListesi(InsaatTuruSabitleriListesiType gType);
        [OperationContract()]
        DataTable InsaatSinifiSabitleriListesi(InsaatSinifiSabitleriListesiType gType);
        [OperationContract()]
        DataTable KullanimTuruSabitleriListesi(KullanimTuruSabitleriListesiType gType);
        [OperationContract()]
        DataTable AsinmaPayiCetveliSabitleriListesi(AsinmaPayiCetveliSabitleriListesiType gType);
        [OperationContract()]
        DataTable AraziTipiSabitleriListesi(AraziTipiSabitleriListesiType gType);
        [OperationContract()]
        DataTable YapiSinifiSabitleriListesi(YapiSinifiSabitleriListesiType gType);
        [OperationContract()]
        DataTable YapiGrubuSabitleriListesi(YapiGrubuSabitleriListesiType gType);
        [OperationContract()]
        DataTable InsaatMaliyetBedelleriListesi(InsaatMaliyetBedelleriListesiType gType);
        [OperationContract()]
        DataTable YapiSinifiGrubuFiyatListesi(YapiSinifiGrubuFiyatListesiType gType);
        [OperationContract()]
        DataTable GecikmeOranlariListesi(GecikmeOranlariListesiType gType);
        [OperationContract()]
        DataTable VergiKalemiFiyatlariListesi(BeyanTipiType gType);
        [OperationContract()]
        DataTable VergiKalemiOdemePlaniListesi(VergiKalemiOdemePlaniListesiType gType);
        [OperationContract()]
        DataTable YillikOranListesi(YillikOranListesiType gType);
        /// <summary>
        /// This is the only report operation that returns a typed object instead of a DataTable;
        /// its input and output are both BeyanTipiType.
        /// </summary>
        [OperationContract()]
        BeyanTipiType BeyanTipi(BeyanTipiType gType);
    }
    #endregion SrvRapor Arayüzü

    #region SrvVeriTabani Arayüzü

    /// <summary>
    /// Its single operation returns a plain string, so the caller gets nothing back through
    /// VtOlusturType; only the string comes back.
    /// </summary>
    [ServiceContract()]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract()]
        string VtOlustur(VtOlusturType pType);
    }
    #endregion SrvVeriTabani Arayüzü

    #region TntAracMarkaSV Arayüzü

    /// <summary>
    /// Islem, Liste and GridListe all take and return SbtAracMarkaType.
    /// </summary>
    [ServiceContract()]
    public interface ITntAracMarkaSV
    {
        [OperationContract()]
        SbtAracMarkaType Islem(string komut, SbtAracMarkaType pType);

        [OperationContract()]
        SbtAracMarkaType Liste(SbtAracMarkaType pType);

        [OperationContract()]
        SbtAracMarkaType GridListe(SbtAracMarkaType pType);
    }
    #endregion TntAracMarkaSV Arayüzü

    #region TntAraziFiyatlariSV Arayüzü

    /// <summary>
    /// DataYukle and Kayit use SbtAraziTipiFiyatlariType, the same type
    /// ISbtArsaAraziFiyatArtisSV.AraziKayit takes, so one change to it reaches both contracts.
    /// </summary>
    [ServiceContract()]
    public interface ITntAraziFiyatlariSV
    {
        [OperationContract()]
        SbtAraziTipiFiyatlariType DataYukle(SbtAraziTipiFiyatlariType pType);

        [OperationContract()]
        SbtAraziTipiFiyatlariType Kayit(SbtAraziTipiFiyatlariType pType);
    }
    #endregion TntAraziFiyatlariSV Arayüzü

    #region TntAraziTipiSV Arayüzü

    [ServiceContract()]
    public interface ITntAraziTipiSV
    {
        [OperationContract()]
        SbtAraziTipiType Islem(string komut, SbtAraziTipiType pType);

        [OperationContract()]
        SbtAraziTipiType DataYukle(SbtAraziTipiType pType);

        [OperationContract()]
        SbtAraziTipiType Liste(SbtAraziTipiType pType);
    }
    #endregion TntAraziTipiSV Arayüzü

    #region TntAsinmaPayiSV Arayüzü

    /// <summary>
    /// Two operations over SbtAsinmaPayiType; Islem takes a free command string as in the other
    /// contracts.
    /// </summary>
    [ServiceContract()]
    public interface ITntAsinmaPayiSV
    {
        [OperationContract()]
        SbtAsinmaPayiType Islem(string komut, SbtAsinmaPayiType pType);

        [OperationContract()]
        SbtAsinmaPayiType DataYukle(SbtAsinmaPayiType pType);
    }
    #endregion TntAsinmaPayiSV Arayüzü

    #region TntBankaSV Arayüzü

    /// <summary>
    /// Five operations over SbtBankaType; listing here is named BankaList rather than Liste.
    /// </summary>
    [ServiceContract()]
    public interface ITntBankaSV
    {
        [OperationContract()]
        SbtBankaType OkuId(SbtBankaType pType);
        [OperationContract()]
        SbtBankaType OkuKey(SbtBankaType pType);
        [OperationContract()]
        SbtBankaType Kayit(SbtBankaType pType);
        [OperationContract()]
        SbtBankaType Iptal(SbtBankaType pType);
        [OperationContract()]
        SbtBankaType BankaList(SbtBankaType pType);
    }
    #endregion  TntBankaSV Arayüzü

    #region TntBeyanTipiVergiKalemiSV Arayüzü

    /// <summary>
    /// Mirrors ISbtEkTahakkukVergiKalemiSV operation for operation but with
    /// SbtBeyanTipiVergiKalemiType. cbYukle in both returns CLib.GelirBeyanListe, so a change to
    /// that class affects both contracts.
    /// </summary>
    [ServiceContract()]
    public interface ITntBeyanTipiVergiKalemiSV
    {
        [OperationContract()]
        CLib.GelirBeyanListe cbYukle(SbtBeyanTipiVergiKalemiType pType);

        [OperationContract()]
        SbtBeyanTipiVergiKalemiType VergiKalemiOku(SbtBeyanTipiVergiKalemiType pType);

        [OperationContract()]
        SbtBeyanTipiVergiKalemiType BeyanTipiOku(SbtBeyanTipiVergiKalemiType pType);

        [OperationContract()]
        SbtBeyanTipiVergiKalemiType Kayit(SbtBeyanTipiVergiKalemiType pType);
    }
    #endregion TntBeyanTipiVergiKalemiSV Arayüzü

    #region TntBolgeSV Arayüzü

    /// <summary>
    /// BolgeDoldur takes SbtBolgeType here but SbtEczaneType in ISbtEczaneSV. WCF allows the shared
    /// name because operation names need only be unique within one contract.
    /// </summary>
    [ServiceContract()]
    public interface ITntBolgeSV
    {
        [OperationContract()]
        SbtBolgeType Islem(string komut, SbtBolgeType pType);
        [OperationContract()]
        SbtBolgeType Liste(SbtBolgeType pType);
        [OperationContract()]
        SbtBolgeType BolgeDoldur(SbtBolgeType pType);

    }
    #endregion TntBolgeSV Arayüzü

    #region TntButceAdiSV Arayüzü

    /// <summary>
    /// A single-operation contract; ButceAdiDoldur names its parameter gType, which becomes its
    /// message element name.
    /// </summary>
    [ServiceContract()]
    public interface ITntButceAdiSV
    {
        [OperationContract()]
        SbtButceAdiType ButceAdiDoldur(SbtButceAdiType gType);

    }
    #endregion TntButceAdiSV Arayüzü

    #region TntButceKoduSV Arayüzü

    [ServiceContract()]
    public interface ITntButceKoduSV
    {
        [OperationContract()]
        SbtButceKoduType Islem(string komut, SbtButceKoduType pType);

        /// <summary>
        /// Returns void, so the caller gets no data back. It is not marked IsOneWay, so WCF still
        /// waits for the service to finish and reports a failure as a fault.
        /// </summary>
        [OperationContract()]
        void SabitVergiKalemiYukle(SbtButceKoduType pType);
    }


    #endregion  ITntButceKoduSV Arayüzü

    #region TntCezaMaddesiSV Arayüzü

    [ServiceContract()]
    public interface ITntCezaMaddesiSV
    {
        [OperationContract()]
        SbtCezaMaddesiType Islem(string komut, SbtCezaMaddesiType pType);

        [OperationContract()]
        SbtCezaMaddesiType Liste(SbtCezaMaddesiType pType);
    }
    #endregion TntCezaMaddesiSV Arayüzü

    #region TntFaaliyetTuruSV Arayüzü

    [ServiceContract()]
    public interface ITntFaaliyetTuruSV
    {
        [OperationContract()]
        SbtFaaliyetTuruType Islem(string komut, SbtFaaliyetTuruType pType);

        [OperationContract()]
        SbtFaaliyetTuruType Liste(SbtFaaliyetTuruType pType);

        /// <summary>
        /// Unlike Islem and Liste, FaliyetTuruDoldur returns a bare DataTable, which needs a
        /// TableName to serialize over WCF.
        /// </summary>
        [OperationContract()]
        DataTable FaliyetTuruDoldur(SbtFaaliyetTuruType pType);
    }
    #endregion TntFaaliyetTuruSV Arayüzü

    #region TntFiyatGrubuSV Arayüzü

    [ServiceContract()]
    public interface ITntFiyatGrubuSV
    {
        [OperationContract()]
        SbtFiyatGrubuType Islem(string komut, SbtFiyatGrubuType pType);

        [OperationContract()]
        SbtFiyatGrubuType Liste(SbtFiyatGrubuType pType);

        /// <summary>
        /// BolgeListe sits in the price group contract and takes SbtFiyatGrubuType, not
        /// SbtBolgeType.
        /// </summary>
        [OperationContract()]
        SbtFiyatGrubuType BolgeListe(SbtFiyatGrubuType pType);

        [OperationContract()]
        SbtFiyatGrubuType SonKayit(SbtFiyatGrubuType pType);
    }
    #endregion TntFiyatGrubuSV Arayüzü

    #region TntGecikmeOranlariSV Arayüzü

    /// <summary>
    /// Oku, Kayit and Iptal over SbtGecikmeOranlariType; this contract has no Islem command
    /// operation.
    /// </summary>
    [ServiceContract()]
    public interface ITntGecikmeOranlariSV
    {
        [OperationContract()]
        SbtGecikmeOranlariType Oku(SbtGecikmeOranlariType pType);

        [OperationContract()]
        SbtGecikmeOranlariType Kayit(SbtGecikmeOranlariType pType);

        [OperationContract()]
        SbtGecikmeOranlariType Iptal(SbtGecikmeOranlariType pType);
    }
    #endregion TntGecikmeOranlariSV Arayüzü

    #region TntGenelParametreSV Arayüzü

    /// <summary>
    /// Islem returns SbtGenelParametreType while IlListe and IlceListe return DataTable, so their
    /// results come back as bare tables that need a TableName to serialize.
    /// </summary>
    [ServiceContract()]
    public interface ITntGenelParametreSV
    {
        [OperationContract()]
        SbtGenelParametreType Islem(string komut, SbtGenelParametreType pType);

        [OperationContract()]
        DataTable IlListe(SbtGenelParametreType pType);

        [OperationContract()]
        DataTable IlceListe(SbtGenelParametreType pType);
    }
    #endregion TntGenelParametreSV Arayüzü

    #region TntGorevSV Arayüzü

    /// <summary>
    /// Two operations over SbtGorevType: the command-driven Islem and Liste.
    /// </summary>
    [ServiceContract()]
    public interface ITntGorevSV
    {
        [OperationContract()]
        SbtGorevType Islem(string komut, SbtGorevType pType);

        [OperationContract()]
        SbtGorevType Liste(SbtGorevType pType);
    }
    #endregion TntGorevSV Arayüzü
}
