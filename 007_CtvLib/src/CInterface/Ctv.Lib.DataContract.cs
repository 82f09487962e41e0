/*
 * Declares three WCF service contracts and the classes that travel through them as parameters and
 * results. Most operations take one object and return the same type. A caller fills the input
 * members, sends the object, and reads results such as IslemSonuc, IslemSonucAciklama, lists or
 * the Data DataSet from the returned instance. Every class has a ServisIstek member: ServisKontrol
 * in most of them, and Istek in CtvTahakkukListesiSorguKriteri. The classes hold no logic beyond
 * constructors that set defaults.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Ctv.Lib.CLib;

namespace Ctv.Lib.CInterface
{
    /// <summary>
    /// Each of the six operations takes a CtvkBeyanKapanisType and returns one. Callers set the
    /// members an operation reads, then check IslemSonuc and IslemSonucAciklama on the returned
    /// object.
    /// </summary>
    [ServiceContract]
    public interface ICtvBeyanKapanisSV
    {
        #region CtvkBeyanKapanisType

        /// <summary>
        /// A SabitYukleme operation also exists on ICtvAnalizlerSV, taking AnalizType. The two are
        /// separate contracts, so the shared name does not clash.
        /// </summary>
        [OperationContract]
        CtvkBeyanKapanisType SabitYukleme(CtvkBeyanKapanisType pType);
        [OperationContract]
        CtvkBeyanKapanisType BeyanOku(CtvkBeyanKapanisType pType);
        [OperationContract]
        CtvkBeyanKapanisType SicilOkuKey(CtvkBeyanKapanisType pType);
        [OperationContract]
        CtvkBeyanKapanisType SicilBeyanSira(CtvkBeyanKapanisType pType);
        [OperationContract]
        CtvkBeyanKapanisType Kayit(CtvkBeyanKapanisType pType);
        [OperationContract]
        CtvkBeyanKapanisType Iptal(CtvkBeyanKapanisType pType);
        #endregion 
    }

    /// <summary>
    /// This class carries no [Serializable] or data-contract attribute. WCF's
    /// DataContractSerializer therefore treats it as a plain type, and its public fields and
    /// read/write properties make up what is sent.
    /// </summary>
    public class CtvkBeyanKapanisType
    {

        #region Class Variable
        
        /// <summary>
        /// Ctv and BeyanKapanisDetayList are fields created by their initializers. They exist on
        /// every new instance even though the constructor never touches them.
        /// </summary>
        public BvkBeyanDetayCtvCL Ctv = new BvkBeyanDetayCtvCL();
        public int BolgeId { get; set; }
        public long BeyanId { get; set; }
        public long SicilKodu { get; set; }
        public int BolumTipi { get; set; }
        public long SicilId { get; set; }
        public long SicilBeyanSira { get; set; }
        public int BeyanSekli { get; set; }
        public int BeyanTipi { get; set; }
        public long BagimsizBolumId { get; set; }
        public bool IslemSonuc { get; set; }
        /// <summary>
        /// false with an empty description is also the constructor default. On its own, that pair
        /// cannot tell a reported failure from an operation that never set these members.
        /// </summary>
        public string IslemSonucAciklama { get; set; }
        public BvkSicilCL Sicil { get; set; }
        public BvkSicilCL SicilKapanis { get; set; }
        public NumBagimsizBolumCL BagimsizBolum { get; set; }
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslik { get; set; }
        /// <summary>
        /// The constructor does not create this member, so it stays null until a caller assigns it.
        /// </summary>
        public BvkBeyanKapanisDetayCL BvkBeyanKapanisDetay { get; set; } //Metoda gelen değer
        public List<BvkBeyanKapanisDetayCL> BeyanKapanisDetayList = new List<BvkBeyanKapanisDetayCL>(); //Metottan geriye döndürülen değer 
        /// <summary>
        /// Like BvkBeyanKapanisDetay, both tahakkuk iptal members are left null by the constructor.
        /// </summary>
        public BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslik { get; set; }
        public BvkTahakkukIptalDetayCL BvkTahakkukIptalDetay { get; set; }
        public BvkBeyanCL Beyan { get; set; }
        public DataSet Data { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Creates the nested records, DataSet and ServisIstek so a caller can write into Sicil,
        /// SicilKapanis, BagimsizBolum, BeyanKapanisBaslik, Beyan and Data right after
        /// construction, without null checks.
        /// </summary>
        public CtvkBeyanKapanisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BvkSicilCL();
            SicilKapanis = new BvkSicilCL();
            BagimsizBolum = new NumBagimsizBolumCL();
            BeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
            Beyan = new BvkBeyanCL();
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }

        #endregion
    }
    /// <summary>
    /// Most operations here take and return AnalizType. Islem is the exception: it takes a separate
    /// komut string plus a SicilAnalizType.
    /// </summary>
    [ServiceContract]
    public interface ICtvAnalizlerSV
    {
        #region Grup Derece Analizi
        [OperationContract]
        AnalizType GrupDereceAnalizi(AnalizType pType);
        #endregion
        #region Yeni Yıl Beyanı Analizi
        [OperationContract]
        AnalizType YeniBeyanAnalizi(AnalizType pType);
        #endregion

        [OperationContract]
        AnalizType SabitYukleme(AnalizType pType);

        /// <summary>
        /// This is the only operation in these contracts with two parameters. komut travels beside
        /// the SicilAnalizType payload, and this contract does not fix which komut values are
        /// accepted.
        /// </summary>
        [OperationContract]
        SicilAnalizType Islem(string komut, SicilAnalizType pType);

        [OperationContract]
        AnalizType SabitYuklemeMahalle(AnalizType pType);
        [OperationContract]
        AnalizType IlDoldur(AnalizType pType);
        [OperationContract]
        AnalizType IlceDoldur(AnalizType pType);
        [OperationContract]
        AnalizType BucakDoldur(AnalizType pType);
        [OperationContract]
        AnalizType KoyDoldur(AnalizType pType);

        #region Mahalle Dağılı Analizi
        [OperationContract]
        AnalizType MahalleDagiliAnalizi(AnalizType pType);
        #endregion
        #region Mükellef Analizi
        [OperationContract]
        AnalizType MukellefAnalizi(AnalizType pType);
        #endregion
        #region Sicil Beyan  Analizi
        [OperationContract]
        AnalizType SicilBeyanAnalizi(AnalizType pType);
        #endregion
        #region Faaliyet Türü Analizi 
        [OperationContract]
        AnalizType FaaliyetTuruAnalizi(AnalizType pType);
        #endregion
        #region Büyükşehir Paylı Vergiler Analizi

        [OperationContract]
        AnalizType CtvBuyukSehirPayi(AnalizType pType);
        #endregion

    }

    /// <summary>
    /// Unlike the bool IslemSonuc on most other types, IslemSonuc here is a string. Result checks
    /// written for those types do not carry over to this one.
    /// </summary>
    public class CtvYeniYilTahakkukType
    {
        #region Variable
        /// <summary>
        /// TahakkukTarihi is nullable and starts null, so HasValue separates an unset date from a
        /// real one.
        /// </summary>
        public System.Nullable<DateTime> TahakkukTarihi = null;
        public long BolgeId = 0;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public int BslGrupNo { get; set; }
        public int BtsGrupNo { get; set; }
        public int BslDereceNo { get; set; }
        public int BtsDereceNo { get; set; }
        public long SicilId = 0;
        public long CtvBeyanId = 0;
        /// <summary>
        /// TahakkukKorunsunMu is text rather than a bool and defaults to the empty string.
        /// </summary>
        public string TahakkukKorunsunMu = "";

        public string IslemSonuc = "";

        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        #region Constructor
        public CtvYeniYilTahakkukType()
        {
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
    /// <summary>
    /// GridDoldur and RaporDoldur return a bare DataTable instead of the request type, so there is
    /// no IslemSonuc to inspect on their results. SicilDoldur returns the BeyanDokumuBilgileri type
    /// it receives.
    /// </summary>
    [ServiceContract]
    public interface ICtvBeyanDokumuSV
    {
        [OperationContract]
        BeyanDokumuBilgileri SicilDoldur(BeyanDokumuBilgileri kriter);
        [OperationContract]
        DataTable GridDoldur(BeyanDokumuBilgileri kriter);
        [OperationContract]
        DataTable RaporDoldur(BeyanDokumuBilgileri kriter, List<long> secili);
    }
    /// <summary>
    /// [Serializable] makes formatters that honour it, such as BinaryFormatter, write the private
    /// backing fields rather than the properties. Renaming a field such as _kayitVarmi therefore
    /// changes the serialized form even when the property name stays the same.
    /// </summary>
    [Serializable]
    public class EmlakBvkSicilBean
    {
        /// <summary>
        /// Sets the three status flags to false and creates a new ServisIstek, the same values the
        /// field initializers already give. A new bean therefore starts with every flag false.
        /// </summary>
        public EmlakBvkSicilBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();

        }

        #region variables definition
        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are independent bools. Nothing in this class
        /// keeps them consistent with each other.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        // id bilgileri
        private long _id = 0;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private long _kodu = 0;
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; }
        }
        /// <summary>
        /// TckimlikNo, Id, Kodu and DosyaNo are longs defaulting to 0, so 0 is how an unset value
        /// appears.
        /// </summary>
        private long _tckimlikNo = 0;
        public long TckimlikNo
        {
            get { return _tckimlikNo; }
            set { _tckimlikNo = value; }
        }
        /// <summary>
        /// VergiNo is a string here, while DosyaListesiType holds VergiNo as a long. Copying
        /// between them needs a conversion, and a value with letters or leading zeros, such as
        /// "0012", does not survive as a long: it becomes 12.
        /// </summary>
        private string _vergiNo = "";
        public string VergiNo
        {
            get { return _vergiNo; }
            set { _vergiNo = value; }
        }
        private long _dosyaNo = 0;
        public long DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; }
        }
        //name bilgileri
        private string _Adi = "";
        public string Adi
        {
            get { return _Adi; }
            set { _Adi = value; }
        }
        private string _Soyadi = "";
        public string Soyadi
        {
            get { return _Soyadi; }
            set { _Soyadi = value; }
        }
        private string _BabaAdi = "";
        public string BabaAdi
        {
            get { return _BabaAdi; }
            set { _BabaAdi = value; }
        }
        private string _Unvani = "";
        public string Unvani
        {
            get { return _Unvani; }
            set { _Unvani = value; }
        }
        private string _yetkilisi = "";
        public string Yetkilisi
        {
            get { return _yetkilisi; }
            set { _yetkilisi = value; }
        }
        private string _AnaAdi = "";
        public string AnaAdi
        {
            get { return _AnaAdi; }
            set { _AnaAdi = value; }
        }
        private string _dogumYeri = "";

        public string DogumYeri
        {
            get { return _dogumYeri; }
            set { _dogumYeri = value; }
        }

        /// <summary>
        /// DogumTarih is nullable and starts null, unlike the name strings above, which start as
        /// "".
        /// </summary>
        private System.Nullable<DateTime> _DogumTarih = null;

        public System.Nullable<DateTime> DogumTarih
        {
            get { return _DogumTarih; }
            set { _DogumTarih = value; }
        }
        /// <summary>
        /// SbtSicilGrupId, MukellefTipi and Cinsiyet are long codes that default to 0.
        /// </summary>
        private long _sbtSicilGrupId = 0;
        public long SbtSicilGrupId
        {
            get { return _sbtSicilGrupId; }
            set { _sbtSicilGrupId = value; }
        }

        private long _mukellefTipi = 0;
        public long MukellefTipi
        {
            get { return _mukellefTipi; }
            set { _mukellefTipi = value; }
        }
        private long _cinsiyet = 0;
        public long Cinsiyet
        {
            get { return _cinsiyet; }
            set { _cinsiyet = value; }
        }

        private string _SubeAdi = "";
        public string SubeAdi
        {
            get { return _SubeAdi; }
            set { _SubeAdi = value; }
        }

        /// <summary>
        /// Plaka1 is a long defaulting to 0, while Plaka2 and Plaka3 are strings.
        /// </summary>
        private long _plaka1 = 0;

        public long Plaka1
        {
            get { return _plaka1; }
            set { _plaka1 = value; }
        }
        /// <summary>
        /// Plaka2, Plaka3 and every string below through AracSasiNo have no initializer, so they
        /// start null rather than "". Code that calls string methods on them needs a null check.
        /// </summary>
        private string _plaka2;
        public string Plaka2
        {
            get { return _plaka2; }
            set { _plaka2 = value; }
        }
        private string _plaka3;
        public string Plaka3
        {
            get { return _plaka3; }
            set { _plaka3 = value; }
        }
        private string _kooperatif;
        public string Kooperatif
        {
            get { return _kooperatif; }
            set { _kooperatif = value; }
        }
        private string _aracMarka;
        public string AracMarka
        {
            get { return _aracMarka; }
            set { _aracMarka = value; }
        }
        private string _aracModel;
        public string AracModel
        {
            get { return _aracModel; }
            set { _aracModel = value; }
        }
        private string _aracCinsi;
        public string AracCinsi
        {
            get { return _aracCinsi; }
            set { _aracCinsi = value; }
        }
        private string _aracTip;
        public string AracTip
        {
            get { return _aracTip; }
            set { _aracTip = value; }
        }
        private string _aracRenk;
        public string AracRenk
        {
            get { return _aracRenk; }
            set { _aracRenk = value; }
        }
        private string _aracMotorNo;
        public string AracMotorNo
        {
            get { return _aracMotorNo; }
            set { _aracMotorNo = value; }
        }
        private string _aracSasiNo;
        public string AracSasiNo
        {
            get { return _aracSasiNo; }
            set { _aracSasiNo = value; }
        }
        /// <summary>
        /// Both kabul dates are nullable and start null.
        /// </summary>
        private System.Nullable<DateTime> _bslKabulTarihi = null;
        public System.Nullable<DateTime> BslKabulTarihi
        {
            get { return _bslKabulTarihi; }
            set { _bslKabulTarihi = value; }
        }
        private System.Nullable<DateTime> _btsKabulTarihi = null;
        public System.Nullable<DateTime> BtsKabulTarihi
        {
            get { return _btsKabulTarihi; }
            set { _btsKabulTarihi = value; }
        }



        #endregion
    }
    /// <summary>
    /// Bundles an EmlakBvkSicilBean, sicil, beyan and bagimsiz bolum records and a DataSet. Unlike
    /// the bean it holds, this class has no [Serializable] attribute.
    /// </summary>
    public class CtvEmlakIsyeriAramaType
    {
        public EmlakBvkSicilBean raporDegisken = new EmlakBvkSicilBean();
        public BvkSicilCL Sicil = new BvkSicilCL();
        /// <summary>
        /// Beyan has no initializer, so only the constructor makes it non-null.
        /// </summary>
        public BvkBeyanCL Beyan;
        public NumBagimsizBolumCL Bagimsiz = new NumBagimsizBolumCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    

       
        public CtvEmlakIsyeriAramaType()
        {
            Beyan = new BvkBeyanCL();
            ServisKontrol = new ServisIstek();
            
        }


    }

    /// <summary>
    /// Istek is never assigned in this class, so unlike the ServisKontrol members elsewhere it is
    /// null until the caller sets it. The string criteria also start null rather than "".
    /// </summary>
    [Serializable]
    public class CtvTahakkukListesiSorguKriteri
    {        
        #region Metodlara gelen kriter
        public  ServisIstek Istek{ get; set; }        
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        /// <summary>
        /// Every date criterion is nullable and starts null, so HasValue separates an unset
        /// criterion from a real date.
        /// </summary>
        public System.Nullable<DateTime> BslTahakkukTarihi { get; set; }
        public System.Nullable<DateTime> BtsTahakkukTarihi { get; set; }
        public System.Nullable<DateTime> BslVadeTarihi { get; set; }
        public System.Nullable<DateTime> BtsVadeTarihi { get; set; }
        public System.Nullable<DateTime> BslIptalTarihi { get; set; }
        public System.Nullable<DateTime> BtsIptalTarihi { get; set; }
        public System.Nullable<DateTime> BslTahsilatTarihi { get; set; }
        public System.Nullable<DateTime> BtsTahsilatTarihi { get; set; }
        public System.Nullable<DateTime> BslKabulTarihi { get; set; }
        public System.Nullable<DateTime> BtsKabulTarihi { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        public string BslButceKodu { get; set; }
        public string BtsButceKodu { get; set; }
        public string VergiGrubu { get; set; }
        /// <summary>
        /// BolumTipi and BeyanTipi are strings here but ints in CtvkBeyanKapanisType, and BeyanTipi
        /// is also an int in CtvBeyanTahakkukType. An int 2 maps to "2", while parsing back fails
        /// on null or empty text.
        /// </summary>
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public string OdemeSekli { get; set; }
        public int RaporTipi { get; set; }
        public int OnayDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int BeyanDurumu { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// The constructor is empty, so every member keeps its type default: null for Istek, the
        /// strings and the dates, and 0 for the numbers.
        /// </summary>
        public CtvTahakkukListesiSorguKriteri()
        {         
        }
        #endregion
    }
    /// <summary>
    /// Scalar members are public fields defaulting to 0, "" or null. Every nested record and list
    /// is created by its initializer, so none of them is null on a new instance.
    /// </summary>
    public class CtvBeyanTahakkukType
    {
        /// <summary>
        /// This is the only auto-property in the class. It has no initializer, so it starts null,
        /// unlike the "" defaults of the string fields.
        /// </summary>
        public string sSatmaIsleminiYapanKullanici { get; set; }
        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long AdresNo = 0;
        public long BagimsizBolumId = 0;
        /// <summary>
        /// BeyanSira, SonBeyanSira and SicilBeyanSira are three separate long fields, all starting
        /// at 0.
        /// </summary>
        public long BeyanSira = 0;
        public long SonBeyanSira = 0;
        public long SicilBeyanSira = 0;
        public long SicilDosyaNo = 0;
        public int BeyanSekli = 0;
        public int BeyanTipi = 0;
        public long BeyanId = 0;
        public long VergiKalemiId = 0;
        public long VergiKalemiKodu = 0;
        public System.Nullable<DateTime> TahakkukTarihi = null;
        public long FiyatGrubuId = 0;
        public long MuafiyetId = 0;
        /// <summary>
        /// Yili, BslYili and BtsYili are ints that default to 0.
        /// </summary>
        public int Yili = 0;
        public int BslYili = 0;
        public int BtsYili = 0;
        public int Grup = 0;
        public int Derece = 0;
        /// <summary>
        /// The identifier contains the Turkish letter ı. C# accepts Unicode letters in identifiers,
        /// so references must spell it with exactly those letters.
        /// </summary>
        public long KullanımAmacıId = 0;
        public long FaaliyetTuruId = 0;
        public int GrupDereceTuru = 0;
        public int GrupDereceKademe = 0;
        public int Tur = 0;
        public long TahakkukDetayId = 0;
        /// <summary>
        /// VergiKalemileri is a single string, not a collection like the lists below, and starts
        /// empty.
        /// </summary>
        public string VergiKalemileri = "";
        public int ModulKodu = 0;
        /// <summary>
        /// The constructor resets this flag, ModulKodu, IslemSonuc and IslemSonucAciklama to the
        /// same values their initializers already give.
        /// </summary>
        public bool TahakkukDetayKayitEdilsinmi = false;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #region Classes
        public CtvGenelParametreCL CtvGenelParametre = new CtvGenelParametreCL();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkSicilCL EmlakSicil = new BvkSicilCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public BvkBeyanCL EmlakBeyan = new BvkBeyanCL();
        public BvkBeyanDetayCtvCL Ctv = new BvkBeyanDetayCtvCL();
        public CtvYetkiCL CtvYetki = new CtvYetkiCL();
        public BvkSicilSubeCL SicilSube = new BvkSicilSubeCL();
        public DataSet Data = new DataSet();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public SbtVergiKalemiFiyatlariCL VergiKalemiFiyatlari = new SbtVergiKalemiFiyatlariCL();
        public SbtMuafiyetCL Muafiyet = new SbtMuafiyetCL();
        /// <summary>
        /// These three lists start empty, not null, so callers can Add to them or iterate them
        /// directly.
        /// </summary>
        public List<SbtGrupDereceFiyatlariCL> GrupDereceFiyatlariListe = new List<SbtGrupDereceFiyatlariCL>();
        public List<SbtVergiKalemiOdemePlaniCL> VergiKalemiOdemePlaniListe = new List<SbtVergiKalemiOdemePlaniCL>();
        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        #endregion
        #region Database Connections
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        #region Constructor
        public CtvBeyanTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";

        }
        #endregion
    }
    /// <summary>
    /// Here SicilKodu, TCKimlikNo and VergiNo are all longs, while SicilAdSoyad and Unvan are
    /// auto-properties that start null.
    /// </summary>
    [Serializable]
    public class DosyaListesiType
    {
        public long TCKimlikNo { get; set; }
        public long BeyanId { get; set; }
        public long SicilId { get; set; }
        public long SicilKodu { get; set; }
        public long VergiNo { get; set; }
        public string SicilAdSoyad { get; set; }
        public string Unvan { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();
        /// <summary>
        /// IslemSonuc and IslemSonucAciklama have no initializers. The constructor is what sets
        /// them to false and "".
        /// </summary>
        public bool IslemSonuc;
        public string IslemSonucAciklama;
        public BvkBeyanCL Beyan = new BvkBeyanCL();


        #region Constructor
        public DosyaListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        #endregion

    }
    /// <summary>
    /// IslemIceridenMi is an int rather than a bool; the constructor sets it to 0.
    /// </summary>
    [Serializable]
    public class DosyaNoListesiType
    {
        /// <summary>
        /// BolgeListe starts as an empty list.
        /// </summary>
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        /// <summary>
        /// ServisKontrol is an auto-property without an initializer, so only the constructor
        /// creates it.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long BolgeId { get; set; }
        public long BslDosyaNo { get; set; }
        public long BtsDosyaNo { get; set; }
        public long MaxDosyaNo { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public int RaporTipi { get; set; }
        public int IslemIceridenMi{ get; set; }

        public DataSet Data = new DataSet();
        public bool IslemSonuc =false;
        public string IslemSonucAciklama="";

        #region Constructor
        public DosyaNoListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            IslemIceridenMi=0;
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
    /// <summary>
    /// The arama fields hold search criteria. The constructor creates Sicil, Liste and
    /// ServisKontrol, and an initializer creates the DataSet.
    /// </summary>
    [Serializable]
    public class SicilType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaTcKimlikNo = 0;
        public long aramaVergiNo = 0;
        public long aramaID = 0;
        /// <summary>
        /// aramaSonOdemeTarihi is a non-nullable DateTime with no initializer, so a new instance
        /// holds DateTime.MinValue (0001-01-01) rather than null. Testing for "no date" means
        /// comparing against that value.
        /// </summary>
        public DateTime aramaSonOdemeTarihi;
        public BvkSicilCL Sicil;

        /// <summary>
        /// Liste and ServisKontrol have no initializers and are created only by the constructor.
        /// </summary>
        public List<BvkSicilCL> Liste;
        public ServisIstek ServisKontrol;
        public DataSet dsSicilListesi = new DataSet();

        #region Constructor

        public SicilType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;
            Sicil = new BvkSicilCL();
            Liste = new List<BvkSicilCL>();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
    [Serializable]
    public class RaporType
    {
        public long BslSicilKodu{ get; set; }
        public long BtsSicilKodu{ get; set; }
        public System.Nullable<DateTime> BslTarih { get; set; }
        public System.Nullable<DateTime> BtsTarih { get; set; }      
        /// <summary>
        /// BslTarihYear and BtsTarihYear are longs kept apart from the dates and are not derived
        /// from them in this class.
        /// </summary>
        public long BslTarihYear{ get; set; }
        public long BtsTarihYear { get; set; }
        public int RaporTipi { get; set; }
        public BvkSicilCL Sicil = new BvkSicilCL();
        /// <summary>
        /// ServisKontrol has no initializer and is created only by the constructor.
        /// </summary>
        public ServisIstek ServisKontrol;
        public DataSet Data = new DataSet();

        #region Constructor

        public RaporType()
        {
            BslSicilKodu =0;
            BtsSicilKodu =0;
            // BslTarih and BtsTarih are nullable, yet both become new DateTime(), which is
            // 0001-01-01. A fresh RaporType therefore reports HasValue as true for both dates
            // instead of null.
            BslTarih = new DateTime();
            BtsTarih = new DateTime();
            Sicil = new BvkSicilCL();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
    [Serializable]
    public class BeyanListeleriType
    {
        #region Metodlara gelen kriter

        public long BolgeId { get; set; }
        public long BslSicilNo{ get; set; }
        public long BtsSicilNo{ get; set; }
        public long BslBeyanId{ get; set; }
        public long BtsBeyanId{ get; set; }
        /// <summary>
        /// FaaliyetKodu and MahalleId are strings that start null, while SeciliMahalleId, IlId,
        /// IlceId, BucakId, KoyId and their Secili counterparts are longs.
        /// </summary>
        public string FaaliyetKodu{ get; set; }
        public string MahalleId{ get; set; }
        public int BslGrupNo { get; set; }
        public int BtsGrupNo { get; set; }
        public int BslDereceNo { get; set; }
        public int BtsDereceNo { get; set; }
        public int IslemYili { get; set; }
        public string BolumTipi{ get; set; }
        public string BeyanTipi{ get; set; }
        public int RaporTipi{ get; set; }
        /// <summary>
        /// SeciliMahalleSayisi is a bool defaulting to false.
        /// </summary>
        public bool SeciliMahalleSayisi{ get; set; }
        public long SeciliIlId{ get; set; }
        public long SeciliIlceId{ get; set; }
        public long SeciliBucakId{ get; set; }
        public long SeciliKoyId{ get; set; }
        public long SeciliMahalleId{ get; set; }
        public long IlId{ get; set; }
        public long IlceId{ get; set; }
        public long BucakId{ get; set; }
        public long KoyId{ get; set; }
        public System.Nullable<DateTime> BslKullanmaTarihi { get; set; }
        public System.Nullable<DateTime> BtsKullanmaTarihi { get; set; }
        public System.Nullable<DateTime> BslKabulTarihi { get; set; }
        public System.Nullable<DateTime> BtsKabulTarihi { get; set; }
        public System.Nullable<DateTime> BslTarih { get; set; }
        public System.Nullable<DateTime> BtsTarih { get; set; }
        public System.Nullable<DateTime> BslTahakkukTarihi { get; set; }
        public System.Nullable<DateTime> BtsTahakkukTarihi { get; set; }        
        public System.Nullable<DateTime> BslVadeTarihi { get; set; }
        public System.Nullable<DateTime> BtsVadeTarihi { get; set; }
        public System.Nullable<DateTime> BslTahsilatTarihi { get; set; }
        public System.Nullable<DateTime> BtsTahsilatTarihi { get; set; }
        #endregion

        #region Metottan geriye dönen kriter
        /// <summary>
        /// The constructor creates Data, so a new instance has an empty DataSet ready for results.
        /// </summary>
        public DataSet Data { get; set; }
        #endregion

        #region Database Connections

        public ServisIstek ServisKontrol = new ServisIstek();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        #endregion
        #region gonderilen - geri donen kriterler

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// FaaliyetTuruListe is created by both its initializer and the constructor, so a new
        /// instance holds an empty list.
        /// </summary>
        public List<SbtFaaliyetTuruCL> FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();
        #endregion
        #region Constructor
        public BeyanListeleriType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
            FaaliyetTuruListe = new List<SbtFaaliyetTuruCL>();
        }
        #endregion
    }
    [Serializable]
    public class CtvGenelParametreType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// Int64 is the same type as long, so CtvKodu and CtvId match the long identifiers used by
        /// the other classes.
        /// </summary>
        public Int64 CtvKodu = 0;
        public Int64 CtvId = 0;
        #region Classes
        public CtvGenelParametreCL GenelParametre = new CtvGenelParametreCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        #endregion
        #region Database Connections
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        #region Constructor

        /// <summary>
        /// Both nested members already have initializers. The constructor creates a fresh
        /// GenelParametre and ServisKontrol, while VergiKalemi keeps its initializer instance.
        /// </summary>
        public CtvGenelParametreType()
        {
            GenelParametre = new CtvGenelParametreCL();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
    /// <summary>
    /// Holds nothing but a ServisIstek.
    /// </summary>
    public class VtOlusturType
    {
 
        #region Database Connections
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        #region Constructor

        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
    public class CtvYetiType
    {
        public string LogIslemNo = "";
        public int BeyanTipi = 0;
        public long VergiKalemiKodu = 0;
        public long VergiKalemiId = 0;
        /// <summary>
        /// VergiKalemiOkumaSekli is text defaulting to "", while VergiKalemiKodu and VergiKalemiId
        /// are longs defaulting to 0.
        /// </summary>
        public string VergiKalemiOkumaSekli = "";
        #region Classes
        public CtvYetkiCL Yetki = new CtvYetkiCL();
        /// <summary>
        /// Yetki holds a single record and Liste a collection of the same type, and both start
        /// non-null.
        /// </summary>
        public List<CtvYetkiCL> Liste = new List<CtvYetkiCL>();
        #endregion
        #region Database Connections
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion
        #region Constructor

        public CtvYetiType()
        {

            // The field initializer gives LogIslemNo an empty string, but this line replaces it
            // with "0". A new instance therefore reads "0", and a test for empty text will not
            // match it.
            LogIslemNo = "0";
            Yetki = new CtvYetkiCL();
            Data = new DataSet();
            Liste = new List<CtvYetkiCL>();
            ServisKontrol = new ServisIstek();
        }
        #endregion
    }
}
