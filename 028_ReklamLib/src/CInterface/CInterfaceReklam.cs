/*
 * Declares plain data-carrier classes whose only code is their constructors, so their behavior is
 * just the defaults they set. Each class groups ids or filter values with a BelmeRo ServisIstek
 * object, which every class except SicilCL has, and most add a DataSet plus an IslemSonuc flag
 * paired with an IslemSonucAciklama text. A fresh instance has zero numbers, empty or null
 * strings, null nullable dates and mostly new empty objects and lists, ready for a caller to fill
 * and pass on. The classes share member types such as BvkSicilCL and SbtBolgeCL but never call one
 * another's methods. Some carry [Serializable] and some mix public fields with auto-properties,
 * which matters to any serializer that reads only one of the two.
 */
using System.Collections.Generic;

namespace Reklam.Lib.CInterface
{
    /// <summary>
    /// The constructor gives every reference property a non-null starting value. A caller can
    /// therefore read HataAciklama or add tables to Data on a fresh instance without creating them
    /// first.
    /// </summary>
    public class ReklamBeyanType
    {
        /// <summary>
        /// Each instance builds its own ServisIstek, so two instances share one only if a caller
        /// assigns the same object to both.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        public long SicilId { get; set; }

        public long BagimsizBolumId { get; set; }

        public string HataAciklama { get; set; }

        /// <summary>
        /// Data starts as a DataSet with no tables. Reading Data.Tables[0] on a fresh instance
        /// throws until some code adds a table.
        /// </summary>
        public System.Data.DataSet Data { get; set; }

        public ReklamBeyanType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SicilId = 0;
            BagimsizBolumId = 0;
            HataAciklama = "";
            Data = new System.Data.DataSet();
        }
    }
    
    /// <summary>
    /// Has the same shape as ReklamBeyanType but is keyed by one BeyanId instead of SicilId and
    /// BagimsizBolumId. HataAciklama starts as empty text, not null.
    /// </summary>
    public class ReklamKapsamType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        public long BeyanId { get; set; }

        public string HataAciklama { get; set; }

        public System.Data.DataSet Data { get; set; }

        public ReklamKapsamType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            BeyanId = 0;
            HataAciklama = "";
            Data = new System.Data.DataSet();
        }
    }

    /// <summary>
    /// SicilId and the nested Sicil are independent values. Setting SicilId here leaves
    /// Sicil.SicilId at 0, so a caller that needs both to match must assign both.
    /// </summary>
    public class WebSicilType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        public long SicilId { get; set; }

        public SicilCL Sicil { get; set; }

        public WebSicilType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SicilId = 0;
            Sicil = new SicilCL();
        }
    }

    /// <summary>
    /// A flat record of auto-properties and the only class here with no ServisIstek member.
    /// WebSicilType holds one as its Sicil.
    /// </summary>
    public class SicilCL
    {
        public long Kodu { get; set; }

        public long SicilId { get; set; }

        public string Adi { get; set; }

        public string Soyadi { get; set; }

        public string Unvani { get; set; }

        public long TCKimlikNo { get; set; }

        public long VergiNo { get; set; }

        public string BabaAdi { get; set; }

        /// <summary>
        /// Nullable, so an unknown value stays null rather than DateTime.MinValue. Readers must
        /// check HasValue before using Value.
        /// </summary>
        public System.DateTime? DogumTarihi { get; set; }

        public string Adres { get; set; }

        public int ReklamBeyanAdet { get; set; }

        public bool KayitVarmi { get; set; }

        /// <summary>
        /// Sets strings to empty and numbers to zero. SicilId is not assigned but still starts at 0
        /// as a long default.
        /// </summary>
        public SicilCL()
        {
            Kodu = 0;
            Adi = "";
            Soyadi = "";
            Unvani = "";
            TCKimlikNo = 0;
            VergiNo = 0;
            BabaAdi = "";
            DogumTarihi = null;
            Adres = "";
            ReklamBeyanAdet = 0;
            KayitVarmi = false;
        }
    }

    /// <summary>
    /// Uses public fields with initializers, so every member already holds its default before the
    /// constructor body runs. The body only re-assigns IslemSonuc and IslemSonucAciklama to the
    /// values they already have.
    /// </summary>
    public class ReklamBeyanDokumuType
    {
        public long SicilId = 0;

        public long SicilKodu = 0;

        public int Yili = 0;

        public bool IslemSonuc = false;

        public string IslemSonucAciklama = "";

        /// <summary>
        /// Starts as an empty list, never null, so callers can Add or iterate at once. A count of
        /// zero means no values were added.
        /// </summary>
        public List<long> Beyanlar = new List<long>();

        /// <summary>
        /// A BvkSicilCL from BireyKurum.Lib, a different type from the SicilCL declared above.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();

        public System.Data.DataSet Data = new System.Data.DataSet();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public ReklamBeyanDokumuType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }

    /// <summary>
    /// Holds keys, the result pair and many nested records in one object. The constructor fills
    /// most reference members but leaves BvkBeyanKapanisDetay null.
    /// </summary>
    public class ReklamBeyanKapanisType
    {
        /// <summary>
        /// BolgeId is an int here but a long in ReklamBeyanTahakkukType. Copying a value from there
        /// to here needs an explicit cast that can overflow; copying the other way converts
        /// implicitly.
        /// </summary>
        public int BolgeId { get; set; }

        public long BeyanId { get; set; }

        public long BeyanAltSira { get; set; }

        public long SicilKodu { get; set; }

        public int BolumTipi { get; set; }

        public long SicilId { get; set; }

        public long SicilBeyanSira { get; set; }

        public int BeyanSekli { get; set; }

        public int BeyanTipi { get; set; }

        public long BagimsizBolumId { get; set; }


        /// <summary>
        /// Starts false with an empty IslemSonucAciklama and stays so until some outside code sets
        /// them.
        /// </summary>
        public bool IslemSonuc { get; set; }

        public string IslemSonucAciklama { get; set; }


        public BireyKurum.Lib.CLib.BvkSicilCL Sicil { get; set; }

        public BireyKurum.Lib.CLib.BvkSicilCL SicilKapanis { get; set; }

        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum { get; set; }

        public BireyKurum.Lib.CLib.BvkBeyanKapanisBaslikCL BeyanKapanisBaslik { get; set; }

        /// <summary>
        /// A public field, not a property, created by its initializer, so it is never null on a new
        /// instance. Serializers that read only properties by default, such as System.Text.Json,
        /// skip it.
        /// </summary>
        public List<BireyKurum.Lib.CLib.BvkBeyanKapanisDetayCL> BeyanKapanisDetayList = new List<BireyKurum.Lib.CLib.BvkBeyanKapanisDetayCL>();

        /// <summary>
        /// Has no initializer and is not set in the constructor, so it is null until assigned.
        /// Unlike BeyanKapanisDetayList, it needs a null check before use.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanKapanisDetayCL BvkBeyanKapanisDetay { get; set; }

        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan { get; set; }

        /// <summary>
        /// Data and ServisKontrol are properties with no initializer. Only the constructor below
        /// keeps them from being null.
        /// </summary>
        public System.Data.DataSet Data { get; set; }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        //tahakkuk iptal icin
        public BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslik = new BireyKurum.Lib.CLib.BvkTahakkukIptalBaslikCL();

        /// <summary>
        /// Like BvkTahakkukIptalBaslik above, this field and the list below are created by
        /// initializers and never touched by the constructor.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL BvkTahakkukIptalDeta = new BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL();

        public List<BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL> TahakkukIptalDetayList = new List<BireyKurum.Lib.CLib.BvkTahakkukIptalDetayCL>();


        /// <summary>
        /// Field initializers run before this body, so the detail list and the tahakkuk iptal
        /// fields already exist when it starts. The body creates an object for every reference
        /// property except BvkBeyanKapanisDetay, and sets IslemSonucAciklama to empty text.
        /// </summary>
        public ReklamBeyanKapanisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            SicilKapanis = new BireyKurum.Lib.CLib.BvkSicilCL();
            BagimsizBolum = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
            BeyanKapanisBaslik = new BireyKurum.Lib.CLib.BvkBeyanKapanisBaslikCL();
            Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Uses only public fields, each with an initializer except TahakkukTarihi. It mixes keys, year
    /// values, counters, the decimal AdresToplamMuafiyet, lookup lists and two DataSets.
    /// </summary>
    public class ReklamBeyanTahakkukType
    {
        /// <summary>
        /// The only field here without an initializer. As a nullable DateTime it starts null.
        /// </summary>
        public System.DateTime? TahakkukTarihi;

        public long BolgeId = 0;

        public long SicilId = 0;

        public long SicilKodu = 0;

        public long AdresNo = 0;

        public long BagimsizBolumId = 0;

        public long BeyanSira = 0;

        public long SonBeyanSira = 0;

        public long SicilBeyanSira = 0;

        public long ReklamSiraId = 0;

        public long SonReklamSira = 0;

        public long SicilDosyaNo = 0;

        public int BeyanSekli = 0;

        /// <summary>
        /// A string kept beside the int BeyanTipi below. The two are separate fields, and nothing
        /// here derives one from the other.
        /// </summary>
        public string pBeyanTipleri = "";

        public int BeyanTipi = 0;

        public long BeyanId = 0;

        public long VergiKalemiId = 0;

        public long VergiKalemiKodu = 0;

        public long KapsamReklamId = 0;

        public long TahakkukDetayId = 0;

        public long FiyatGrubuId = 0;

        public int Yili = 0;

        public int BslYili = 0;

        public int BtsYili = 0;

        public int AcikOlanBeyanSayisi = 0;

        public int SicilAktifBeyanSayisi = 0;

        public int SicilPasifBeyanSayisi = 0;

        public decimal AdresToplamMuafiyet = 0;

        public int ModulKodu = 0;

        public bool TahakkukDetayKayitEdilsinmi = false;

        public bool IslemSonuc = false;

        public string IslemSonucAciklama = "";

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();

        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum = new Numarataj.Lib.CLib.NumBagimsizBolumCL();

        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();

        public Reklam.Lib.CLib.BvkBeyanDetayReklamCL Reklam = new Reklam.Lib.CLib.BvkBeyanDetayReklamCL();

        public Reklam.Lib.CLib.BvkBeyanKapsamReklamCL KapsamReklam = new Reklam.Lib.CLib.BvkBeyanKapsamReklamCL();

        public BireyKurum.Lib.CLib.BvkSicilSubeCL SicilSube = new BireyKurum.Lib.CLib.BvkSicilSubeCL();

        /// <summary>
        /// GridListe and Data are two separate DataSets. Nothing in this class copies tables
        /// between them.
        /// </summary>
        public System.Data.DataSet GridListe = new System.Data.DataSet();

        public System.Data.DataSet Data = new System.Data.DataSet();

        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();

        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL VergiKalemiFiyatlari = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL();

        public List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL> VergiKalemiFiyatlariListe = new List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL>();

        public List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL> VergiKalemiOdemePlaniListe = new List<SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL>();

        public List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL> TahakkukDetayList = new List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL>();

        public List<SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL> FiyatGrubuListe = new List<SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL>();


        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();


        /// <summary>
        /// Runs after all field initializers and gives fresh objects to Sicil, Beyan, Reklam,
        /// KapsamReklam, GridListe, VergiKalemi, TahakkukDetayList, FiyatGrubuListe and
        /// ServisKontrol. BagimsizBolum, SicilSube, Data and the VergiKalemiFiyatlari and
        /// OdemePlani members keep their initializer objects. Either way, every reference-type
        /// field ends non-null.
        /// </summary>
        public ReklamBeyanTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
            Reklam = new Reklam.Lib.CLib.BvkBeyanDetayReklamCL();
            KapsamReklam = new Reklam.Lib.CLib.BvkBeyanKapsamReklamCL();
            GridListe = new System.Data.DataSet();
            VergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
            TahakkukDetayList = new List<BireyKurum.Lib.CLib.BvkTahakkukDetayCL>();
            FiyatGrubuListe = new List<SabitTanitimlar.Lib.CLib.SbtFiyatGrubuCL>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Carries one ReklamId and a byte array. ReklamGoruntusu starts null, not as an empty array,
    /// so readers must check for null before reading its Length.
    /// </summary>
    public class ReklamGoruntuType
    {
        public long ReklamId { get; set; }

        public byte[] ReklamGoruntusu { get; set; }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        
        /// <summary>
        /// Field initializers run first, so the ServisKontrol assignment here replaces the object
        /// the initializer already made with another new one.
        /// </summary>
        public ReklamGoruntuType()
        {
            ReklamId = 0;
            ReklamGoruntusu = null;
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Marked [Serializable], as is every later class here except ReklamGenelParametreType and
    /// ReklamLogType. For that attribute-based serialization to accept an instance, every member's
    /// type must be serializable as well.
    /// </summary>
    [System.Serializable]
    public class ReklamBorcDurumuType
    {
        public long SicilKodu { get; set; }
        /// <summary>
        /// SeciliBeyanlar has no default, so it is null until set, while SicilKodu starts at 0.
        /// </summary>
        public string SeciliBeyanlar { get; set; }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public System.Data.DataSet Data = new System.Data.DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ReklamBorcDurumuType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Mixes auto-properties and fields. The constructor leaves the properties at their type
    /// defaults (0, null strings, null dates) except LogIslemNo, while IslemSonuc,
    /// IslemSonucAciklama, Data and ServisKontrol come from initializers.
    /// </summary>
    [System.Serializable]
    public class ReklamEBelediyeType
    {
        public string AdiSoyadi { get; set; }
        public string Unvani { get; set; }
        public string SicilKoduVarMi { get; set; }
        public long VergiNo { get; set; }
        public long TCKimlikNo { get; set; }
        public long BolgeId { get; set; }

        public long ReklamBeyanId { get; set; }
        public long ReklamSicilId { get; set; }
        public long IlceId { get; set; }
        public string IlceIdler { get; set; }
        public int IslemDurumu { get; set; }
        public int MukellefTipi { get; set; }
        public long KullaniciId { get; set; }

        public int AciklamaGosterilsinMi { get; set; }
        public string Aciklama { get; set; }

        public string LogIslemNo { get; set; }

        public System.DateTime? BslIslemTarihi { get; set; }

        public System.DateTime? BtsIslemTarihi { get; set; }

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public System.Data.DataSet Data = new System.Data.DataSet();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public ReklamEBelediyeType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            // LogIslemNo starts as the text "0", not an empty string and not null.
            LogIslemNo = "0";
        }
    }

    /// <summary>
    /// Not marked [Serializable]. Holds two long values, a ReklamGenelParametreCL and a
    /// SbtVergiKalemiCL beside the result pair.
    /// </summary>
    public class ReklamGenelParametreType
    {
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long ReklamDamgaKodu = 0;
        public long ReklamDamgaId = 0;
        public Reklam.Lib.CLib.ReklamGenelParametreCL GenelParametre = new Reklam.Lib.CLib.ReklamGenelParametreCL();
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Creates GenelParametre and ServisKontrol again after their initializers have already
        /// built one each. VergiKalemi keeps its initializer object, and the scalars keep false,
        /// empty text and 0.
        /// </summary>
        public ReklamGenelParametreType()
        {
            GenelParametre = new Reklam.Lib.CLib.ReklamGenelParametreCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// The four nullable dates start null, so an unset date can be told apart from any real date.
    /// The ids start at 0 and SicilAdSoyad at null.
    /// </summary>
    [System.Serializable]
    public class BeyanListesiType
    {
        public long BolgeId { get; set; }

        public long BeyanId { get; set; }

        public long SicilKodu { get; set; }

        public string SicilAdSoyad { get; set; }

        public System.DateTime? KapanisBslTarihi { get; set; }

        public System.DateTime? KapanisBtsTarihi { get; set; }

        public System.DateTime? BeyanBslTarihi { get; set; }

        public System.DateTime? BeyanBtsTarihi { get; set; }

        public long ReklamKodu { get; set; }


        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public System.Data.DataSet Data = new System.Data.DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// Created only by its field initializer. The constructor re-creates Data and ServisKontrol
        /// but leaves Beyan alone.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();

        public BeyanListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Holds one BeyanId, the result pair, a DataSet and a ServisIstek, all field-initialized. Not
    /// marked [Serializable].
    /// </summary>
    public class ReklamLogType
    {
        public long BeyanId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public System.Data.DataSet Data = new System.Data.DataSet();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public ReklamLogType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }

    /// <summary>
    /// Has no constructor. Istek is an auto-property without an initializer, so it is null on a new
    /// instance, while Data starts as an empty DataSet and the two year values start at 0.
    /// </summary>
    [System.Serializable]
    public class ReklamRapMukellefAnaliziType
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public long BslIslemYili { get; set; }
        public long BtsIslemYili { get; set; }

        public System.Data.DataSet Data = new System.Data.DataSet();
    }

    /// <summary>
    /// Has no constructor, so Istek and NumIlceIdler start null, the dates start null and all
    /// numbers start at 0. BolgeListe, IlceListe and Data are created by initializers.
    /// </summary>
    [System.Serializable]
    public class RapGenelAnalizSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }

        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public string NumIlceIdler { get; set; }
        public System.DateTime? BslIslemTarihi { get; set; }
        public System.DateTime? BtsIslemTarihi { get; set; }
        public long BslBolgeId { get; set; }
        public long BtsBolgeId { get; set; }
        public List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> BolgeListe = new List<SabitTanitimlar.Lib.CLib.SbtBolgeCL>();
        public List<Numarataj.Lib.CLib.NumIlceCL> IlceListe = new List<Numarataj.Lib.CLib.NumIlceCL>();

        public System.Data.DataSet Data = new System.Data.DataSet();

        /// <summary>
        /// These counts and decimal totals sit in the same object as the filter values above.
        /// Nothing in this class computes or sets them, so they read 0 until other code assigns
        /// them.
        /// </summary>
        public long MukellefSayisi { get; set; }
        public long AktifBeyanSayisi { get; set; }
        public long PasifBeyanSayisi { get; set; }
        public long ToplamBeyanSayisi { get; set; }
        public long YeniBeyanSayisi { get; set; }
        public long KapanmisBeyanSayisi { get; set; }
        public decimal ToplamTahakkukTutari { get; set; }
        public decimal ToplamTahsilatTutari { get; set; }
        public decimal ToplamBakiye { get; set; }
    }

    /// <summary>
    /// Unlike its neighbours, it names its ServisIstek member ServisKontrol and creates it in an
    /// initializer, so that member is never null on a new instance.
    /// </summary>
    [System.Serializable]
    public class RapGenelAnalizTahakkukSorguKriteri
    {
        public long IslemYili { get; set; }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public System.Data.DataSet Data = new System.Data.DataSet();
    }
    
    /// <summary>
    /// Has no constructor and no initializers, so every member starts at its type default: Istek
    /// and all strings null, dates null, numbers 0. Nothing here assigns Istek.
    /// </summary>
    [System.Serializable]
    public class ReklamTahakkukListesiSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public string SicilAdi { get; set; }
        public long BolgeId { get; set; }
        public System.DateTime? BslTahakkukTarihi { get; set; }
        public System.DateTime? BtsTahakkukTarihi { get; set; }
        public System.DateTime? BslVadeTarihi { get; set; }
        public System.DateTime? BtsVadeTarihi { get; set; }
        public System.DateTime? BslIptalTarihi { get; set; }
        public System.DateTime? BtsIptalTarihi { get; set; }
        public System.DateTime? BslTahsilatTarihi { get; set; }
        public System.DateTime? BtsTahsilatTarihi { get; set; }
        public System.DateTime? BslKabulTarihi { get; set; }
        public System.DateTime? BtsKabulTarihi { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        /// <summary>
        /// Both decimals start at 0. Nothing in this class orders one against the other.
        /// </summary>
        public decimal BorcAltSinir { get; set; }
        public decimal BorcUstSinir { get; set; }
        public string BslButceKodu { get; set; }
        public string BtsButceKodu { get; set; }
        public string VergiGrubu { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public string OdemeSekli { get; set; }
        public int RaporTipi { get; set; }
        public int OnayDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int BeyanDurumu { get; set; }
        public long KullaniciId { get; set; }
        /// <summary>
        /// An int rather than a bool, so any int value can be stored; the class puts no limit on
        /// it.
        /// </summary>
        public int MobilReklamMi { get; set; }
        public string MahalleIdler { get; set; }
        public string CsbmIdler { get; set; }
    }

    /// <summary>
    /// The constructor sets BslKodu and BtsKodu to 0, which they already are. It also creates Data
    /// and ServisKontrol again after their initializers; BolgeListe keeps its initializer list.
    /// </summary>
    [System.Serializable]
    public class DosyaNoListesiType
    {
        public long BslKodu { get; set; }
        public long BtsKodu { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> BolgeListe = new List<SabitTanitimlar.Lib.CLib.SbtBolgeCL>();
        public long BolgeId { get; set; }
        public long BslDosyaNo { get; set; }
        public long BtsDosyaNo { get; set; }
        public long MaxDosyaNo { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }

        public System.Data.DataSet Data = new System.Data.DataSet();

        public int RaporTipi { get; set; }

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public DosyaNoListesiType()
        {
            BslKodu = 0;
            BtsKodu = 0;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// The widest filter carrier here. BolgeListe comes only from its initializer, while the
    /// constructor creates Data and creates ServisKontrol and FaaliyetTuruListe again.
    /// </summary>
    [System.Serializable]
    public class ReklamBeyanListeleriType
    {
        public long BolgeId { get; set; }
        public long BslSicilNo { get; set; }
        public long BtsSicilNo { get; set; }
        public long BslBeyanId { get; set; }
        public long BtsBeyanId { get; set; }
        public string FaaliyetKodu { get; set; }
        public long MahalleId { get; set; }
        public long CaddeId { get; set; }
        public string CsbmId { get; set; }
        public int BslGrupNo { get; set; }
        public int BtsGrupNo { get; set; }
        public int BslDereceNo { get; set; }
        public int BtsDereceNo { get; set; }
        public int IslemYili { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public int RaporTipi { get; set; }
        public int RaporTuru { get; set; }
        public bool SeciliCsbmSayisi { get; set; }
        public long SeciliIlId { get; set; }
        public long SeciliIlceId { get; set; }
        public long SeciliBucakId { get; set; }
        public long SeciliKoyId { get; set; }
        public long SeciliMahalleId { get; set; }
        public long SeciliCaddeId { get; set; }
        public string SeciliCsbmId { get; set; }
        public long IlId { get; set; }
        public long IlceId { get; set; }
        public long BucakId { get; set; }
        public long KoyId { get; set; }
        public System.DateTime? BslKullanmaTarihi { get; set; }
        public System.DateTime? BtsKullanmaTarihi { get; set; }
        public System.DateTime? BslKabulTarihi { get; set; }
        public System.DateTime? BtsKabulTarihi { get; set; }
        public System.DateTime? BslTarih { get; set; }
        public System.DateTime? BtsTarih { get; set; }
        /// <summary>
        /// An auto-property with no initializer, so the constructor's assignment is the only thing
        /// that keeps it from being null on a new instance.
        /// </summary>
        public System.Data.DataSet Data { get; set; }
        public int MobilReklamMi { get; set; }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> BolgeListe = new List<SabitTanitimlar.Lib.CLib.SbtBolgeCL>();

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public List<SabitTanitimlar.Lib.CLib.SbtFaaliyetTuruCL> FaaliyetTuruListe = new List<SabitTanitimlar.Lib.CLib.SbtFaaliyetTuruCL>();

        public ReklamBeyanListeleriType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            FaaliyetTuruListe = new List<SabitTanitimlar.Lib.CLib.SbtFaaliyetTuruCL>();
            MobilReklamMi = 0;
        }
    }

    /// <summary>
    /// Search values are lower-case public fields, alongside one BvkSicilCL, a list of them and a
    /// DataSet. The constructor resets each search field to the value its initializer already gave
    /// and creates Sicil, Liste and ServisKontrol again.
    /// </summary>
    [System.Serializable]
    public class SicilType
    {
        public int aramaTuru = 0;

        public long aramaKodu = 0;
        public string aramaAdi = "";

        public long aramaTcKimlikNo = 0;

        public long aramaID = 0;

        public long aramaVergiNo = 0;


        /// <summary>
        /// A plain DateTime that is neither initialized nor set in the constructor. It starts at
        /// DateTime.MinValue and can never be null.
        /// </summary>
        public System.DateTime aramaSonOdemeTarihi;

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();

        public List<BireyKurum.Lib.CLib.BvkSicilCL> Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Created only by its initializer and left alone by the constructor. It is separate from
        /// Liste, and nothing here copies rows between them.
        /// </summary>
        public System.Data.DataSet dsSicilListesi = new System.Data.DataSet();

        public SicilType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;

            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            Liste = new List<BireyKurum.Lib.CLib.BvkSicilCL>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Has the same members as ReklamBorcDurumuType minus SeciliBeyanlar, and an identical
    /// constructor body.
    /// </summary>
    [System.Serializable]
    public class ReklamBorcType
    {
        public long SicilKodu { get; set; }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public System.Data.DataSet Data = new System.Data.DataSet();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public ReklamBorcType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// All members are auto-properties. The constructor sets the three long values to 0, creates
    /// Data and ServisKontrol, and leaves both nullable dates null.
    /// </summary>
    [System.Serializable]
    public class DetayliBeyanListesiType
    {
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long BolgeId { get; set; }
        public System.DateTime? BslTahakkukTarihi { get; set; }
        public System.DateTime? BtsTahakkukTarihi { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        public System.Data.DataSet Data { get; set; }

        public DetayliBeyanListesiType()
        {
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            BolgeId = 0;
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }


    /// <summary>
    /// Has no constructor, so Istek and the two strings start null, the dates start null, the
    /// decimals start at 0 and ThkThsBakOlsunMu starts false.
    /// </summary>
    [System.Serializable]
    public class RapReklamKodunaGoreAnalizSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }

        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public System.DateTime? BslIslemTarihi { get; set; }
        public System.DateTime? BtsIslemTarihi { get; set; }
        public string ReklamAdi { get; set; }
        public string FiyatGrubu { get; set; }
        public decimal TahakkukTutari { get; set; }
        public decimal TahsilatTutari { get; set; }
        public decimal BakiyeTutari { get; set; }
        public bool ThkThsBakOlsunMu { get; set; }
    }
}
