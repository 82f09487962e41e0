/*
 * Defines plain data-carrier classes for searches, reports and screens. Each class bundles input
 * criteria with a ServisIstek member, and most also carry a DataSet named Data and the IslemSonuc
 * / IslemSonucAciklama result pair. The only behaviour is in constructors, which set default
 * values; no class here calls another or shares state with it. Where a class has both field
 * initializers and a constructor, the initializers run first and the constructor body then
 * overwrites whatever it assigns again.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using System;

using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    #region BOLIM_TIPLERI
    /// <summary>
    /// Holds only criteria. It has no result flag and no DataSet, unlike most of the types that
    /// follow.
    /// </summary>
    public class BvkSicilSorguKriteri
    {
        /// <summary>
        /// The constructor does not create Istek, so it stays null until a caller assigns one. Most
        /// other types here create their ServisIstek themselves.
        /// </summary>
        public ServisIstek Istek { get; set; }
        public long MukellefTipi { get; set; }
        public short SicilGrup { get; set; }
        /// <summary>
        /// All numeric criteria default to 0, so this object alone cannot tell an unset criterion
        /// from a literal 0.
        /// </summary>
        public long Kodu { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long VergiNo { get; set; }
        public long BslTCKimlikNo { get; set; }
        public long BtsTCKimlikNo { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string GercekKisiTuzelKisi { get; set; }
        public string Yetkilisi { get; set; }
        public string DogumYeri { get; set; }
        /// <summary>
        /// DogumTarih is nullable, so it starts as null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DogumTarih { get; set; }
        public string BabaAdi { get; set; }
        public string AnaAdi { get; set; }
        public short MeslekOdasi { get; set; }
        public short OlumDurumu { get; set; }
        public short Cinsiyet { get; set; }
        public bool CepTelefonOlanlar { get; set; }

        /// <summary>
        /// The empty body leaves every string and Istek null, every number 0, DogumTarih null and
        /// CepTelefonOlanlar false.
        /// </summary>
        public BvkSicilSorguKriteri()
        {
        }
    }
    //SGK Listeleme
    public class SgkListesiType
    {
        /// <summary>
        /// ServisKontrol is an auto-property with no initializer, so the constructor is what gives
        /// it a value; each construction creates a new ServisIstek.
        /// </summary>
        public ServisIstek ServisKontrol { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public DateTime? BslTarih { get; set; }
        public DateTime? BtsTarih { get; set; }
        public int BolgeId { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        /// <summary>
        /// Data is created by this initializer and then replaced in the constructor, because field
        /// initializers run before the constructor body. After construction it holds the
        /// constructor's empty DataSet.
        /// </summary>
        public DataSet Data = new DataSet();

        public SgkListesiType()
        {
            // The result fields start as false with an empty description. The same defaults are
            // repeated in most constructors below.
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Faaliyet Raporu
    public class FaaliyetRaporuType
    {
        public ServisIstek ServisKontrol { get; set; }
        public DateTime? BtsTarih { get; set; }
        public int BolgeId { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        /// <summary>
        /// Besides the region list, this type carries a SicilGrubuListesi. Both lists are created
        /// only by their initializers, and the constructor leaves them as they are.
        /// </summary>
        public List<SbtSicilGrupCL> SicilGrubuListesi = new List<SbtSicilGrupCL>();
        public DataSet Data = new DataSet();

        public FaaliyetRaporuType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //SMS Listesi
    public class SmsListesiType
    {
        public ServisIstek ServisKontrol { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public int BolgeId { get; set; }
        /// <summary>
        /// BolumTipi is int here, string in ZamanAsimiType, BeyanKapanisListesiType,
        /// SicilThkTahsBakType and BvkSmsGonderimType, and long in SicilahsilatDurumuType and
        /// DosyaNoListesiType. Values therefore need conversion when copied between these types.
        /// </summary>
        public int BolumTipi { get; set; }
        public int RaporTipi { get; set; }
        /// <summary>
        /// BeyanTipleri is a single string, and this class does not define its layout.
        /// </summary>
        public string BeyanTipleri { get; set; }
        public int TelefonTuru { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();

        public SmsListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //SMS Gönderme Listesi
    public class SmsGonderilerListesiType
    {
        /// <summary>
        /// This type has no IslemSonuc or IslemSonucAciklama members; apart from its criteria, it
        /// carries only Data and ServisKontrol.
        /// </summary>
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public DateTime? BslGonderimTarihi { get; set; }
        public DateTime? BtsGonderimTarihi { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data = new DataSet();

        public SmsGonderilerListesiType()
        {
            // Data is replaced here, after its initializer already created one, and ServisKontrol
            // gets its first value.
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Zamanaşımı
    public class ZamanAsimiType
    {
        public ServisIstek ServisKontrol { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslThkTarihi { get; set; }
        public DateTime? BtsThkTarihi { get; set; }
        /// <summary>
        /// ZamanAsimiYili is never set by the constructor, so it starts at 0.
        /// </summary>
        public int ZamanAsimiYili { get; set; }
        public long VergiKodu { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public string BolumTipi { get; set; }
        public int RaporTipi { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        /// <summary>
        /// VergiKalemi is created once by its initializer, and the constructor does not replace it.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public DataSet Data = new DataSet();

        public ZamanAsimiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Sicil ve Ödeme Durumu
    public class SicilahsilatDurumuType
    {
        public ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// The range bounds in this type are long, including the year and tax item pairs, and all
        /// of them start at 0.
        /// </summary>
        public long BolumTipi { get; set; }
        public long SicilKodu { get; set; }
        public long AramaKodu { get; set; }
        public long BeyanTipi { get; set; }
        public long BslBeyanSira { get; set; }
        public long BtsBeyanSira { get; set; }
        public long BslTahakkukYili { get; set; }
        public long BtsTahakkukYili { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        public string VergiGrubu { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        /// <summary>
        /// VergiKalemi, VergiGrubuListe and Sicil come from initializers only. Data and
        /// ServisKontrol are set again in the constructor.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public List<SbtVergiGrubuCL> VergiGrubuListe = new List<SbtVergiGrubuCL>();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();

        public SicilahsilatDurumuType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Beyana Göre Sicil Listesi
    public class SicilBeyanListesiType
    {
        public ServisIstek ServisKontrol { get; set; }
        public long SicilKodu { get; set; }
        /// <summary>
        /// BeyanDurumu is int and starts at 0. BolumTipleri and BeyanTipleri are strings that
        /// remain null, because the constructor does not assign them.
        /// </summary>
        public int BeyanDurumu { get; set; }
        public string BolumTipleri { get; set; }
        public string BeyanTipleri { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public DataSet Data = new DataSet();

        public SicilBeyanListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Beyan Listesi
    public class BvkBeyanListesiType
    {
        public ServisIstek ServisKontrol { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public int BeyanDurumu { get; set; }
        public int RaporTipi { get; set; }
        public string BolumTipleri { get; set; }
        public string BeyanTipleri { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public DataSet Data = new DataSet();

        public BvkBeyanListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            // These zero assignments equal the language default for long, so the bounds read 0
            // after construction, whether or not they are written here.
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }

    //Beyan Kapanis Listesi
    public class BeyanKapanisListesiType
    {
        public ServisIstek ServisKontrol { get; set; }
        public long SbtBolgeId { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        /// <summary>
        /// ServisKullaniciIdler is a single string and starts as null.
        /// </summary>
        public string ServisKullaniciIdler { get; set; }
        public DateTime? BslKapanisTarihi { get; set; }
        public DateTime? BtsKapanisTarihi { get; set; }
        /// <summary>
        /// KapanisSekli is long and starts at 0. Both closing-date bounds are nullable and start as
        /// null.
        /// </summary>
        public long KapanisSekli { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();

        public BeyanKapanisListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// [Serializable] enables runtime serialization, which walks every instance field, including
    /// auto-property backing fields. Each member's type must itself be serializable for that to
    /// succeed.
    /// </summary>
    [Serializable]
    public class DosyaNoListesiType
    {
        /// <summary>
        /// ServisKontrol is a field with an initializer here rather than an auto-property, and the
        /// constructor still replaces it with a second instance.
        /// </summary>
        public ServisIstek ServisKontrol = new ServisIstek();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public long BslKodu { get; set; }
        public long BtsKodu { get; set; }
        public long BolgeId { get; set; }
        public long BslDosyaNo { get; set; }
        public long BtsDosyaNo { get; set; }
        /// <summary>
        /// MaxDosyaNo, BolgeId and the DosyaNo bounds are not set by the constructor; they hold the
        /// language default of 0.
        /// </summary>
        public long MaxDosyaNo { get; set; }
        public long BolumTipi { get; set; }
        public long BeyanTipi { get; set; }
        public int RaporTipi { get; set; }
        /// <summary>
        /// IslemSonuc and IslemSonucAciklama are fields here. Their initializer values are assigned
        /// again, unchanged, in the constructor.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public DosyaNoListesiType()
        {
            BslKodu = 0;
            BtsKodu = 0;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Sicil Tahakkuk Tahsilat Durumu
    [Serializable]
    public class SicilThkTahsBakType
    {
        public ServisIstek ServisKontrol { get; set; }
        public string BolumTipi { get; set; }
        public long BolgeId { get; set; }
        public long SicilGrubuId { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public string BeyanTipi { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        /// <summary>
        /// GecikmeliMi is long here but int in BvkSmsGonderimType.
        /// </summary>
        public long GecikmeliMi { get; set; }
        public string VergiGrubu { get; set; }
        /// <summary>
        /// RaporTarihi is nullable and starts as null, because the constructor does not touch it.
        /// </summary>
        public DateTime? RaporTarihi { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        /// <summary>
        /// These four lookup members are created by their initializers alone; the constructor
        /// replaces only Data and ServisKontrol.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public List<SbtSicilGrupCL> SicilGrubuListesi = new List<SbtSicilGrupCL>();
        public List<SbtVergiGrubuCL> VergiGrubuListe = new List<SbtVergiGrubuCL>();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();

        public SicilThkTahsBakType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    
    //Log listesi
    [Serializable]
    public class LogListesiType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The element type is written with its full namespace, BelmeRo.Lib.CLib, which is not
        /// among the using directives at the top.
        /// </summary>
        public List<BelmeRo.Lib.CLib.KullaniciCL> KullaniciListe = new List<BelmeRo.Lib.CLib.KullaniciCL>();
        public DataSet Data = new DataSet();
        public long SicilId { get; set; }
        public int BolumTipi { get; set; }
        public int BeyanTipi { get; set; }
        public int SicilBeyanSira { get; set; }
        public long BeyanId { get; set; }
        public string KullaniciIdler { get; set; }
        public string BeyanTipleri { get; set; }
        public DateTime? BslIslemTarihi { get; set; }
        public DateTime? BtsIslemTarihi { get; set; }
        public int RaporTipi { get; set; }
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public LogListesiType()
        {
            // Setting KullaniciIdler and BeyanTipleri to an empty string means they read as
            // non-null right after construction. The zero, null and false assignments that follow
            // only repeat the language defaults.
            KullaniciIdler = "";
            BeyanTipleri = "";
            BslIslemTarihi = null;
            BtsIslemTarihi = null;
            RaporTipi = 0;
            SicilId = 0;
            BolumTipi = 0;
            BeyanTipi = 0;
            SicilBeyanSira = 0;
            BeyanId = 0;
            IslemSonuc = false;
            IslemSonucAciklama = "";
            // Data and ServisKontrol are each created twice, first by their initializers and then
            // here, and the second instance is the one kept.
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// This type uses public fields only. SicilKodu and AdresNo sit beside YeniSicilKodu,
    /// YeniAdresNo and YeniAdres, and all of them start at 0 or an empty string.
    /// </summary>
    public class BvkSicilBirlestirmeType
    {
        public long BolgeId = 0;
        public long SicilKodu = 0;
        public long SicilId = 0;
        public int BeyanTipi = 0;
        public int IslemSekli = 0;
        public long AboneNo = 0;
        public long AdresNo = 0;
        public long BeyanId = 0;
        public long YeniSicilKodu = 0;
        public long YeniAdresNo = 0;
        public string YeniAdres = "";
        /// <summary>
        /// IslemTarihi is nullable and stays null unless a caller sets it.
        /// </summary>
        public DateTime? IslemTarihi = null;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// The member is spelled in lowercase, sicil, while the other types use Sicil. Code that
        /// copies between them has to use each exact name.
        /// </summary>
        public BvkSicilCL sicil = new BvkSicilCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkSicilBirlestirmeType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
    //Dosya No
    public class BvkSicilDosyaNoType
    {
        /// <summary>
        /// This type has no DataSet; it carries its values in scalar fields and the Sicil object.
        /// </summary>
        public long BolgeId = 0;
        public int BolumTipi = 0;
        public int BeyanTipi = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long DosyaNo = 0;
        public long YeniDosyaNo = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();

        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkSicilDosyaNoType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            // YeniDosyaNo already holds 0 from its initializer. Sicil and ServisKontrol are
            // replaced with new instances, so each of them is created twice.
            YeniDosyaNo = 0;
            Sicil = new BvkSicilCL();
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Every data member except ServisKontrol and Data is an auto-property. Errors are carried in
    /// HataKodu and HataMesajı rather than in IslemSonucAciklama.
    /// </summary>
    public class BvkSmsGonderimType
    {
        public long Id { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        /// <summary>
        /// The debt-limit bounds are decimal and start at 0.
        /// </summary>
        public decimal BslBorcLimiti { get; set; }
        public decimal BtsBorcLimiti { get; set; }
        public int GecikmeliMi { get; set; }
        /// <summary>
        /// BölümGoruncekmi and HataMesajı contain non-ASCII letters, so references must use exactly
        /// these identifiers. BölümGoruncekmi and TumSicil are not set by the constructor and start
        /// at 0.
        /// </summary>
        public int BölümGoruncekmi { get; set; }
        public int TumSicil { get; set; }
        public int Gun { get; set; }
        public long KisiSayisi { get; set; }
        public DateTime? VadeTarihi { get; set; }
        public int GonderimYeriId { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        public long HataKodu { get; set; }
        public string HataMesajı { get; set; }
        public long BvkSicilId { get; set; }
        public string MesajMetni { get; set; }
        public string Telefon { get; set; }
        public BvkSicilCL Sicil { get; set; }
        /// <summary>
        /// IslemSonuc is not assigned in the constructor, so it starts as the language default of
        /// false.
        /// </summary>
        public bool IslemSonuc { get; set; }
        public TopluSmsMesajParametreCL MesajParametreCL { get; set; }
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Data comes from its initializer only, because the constructor does not replace it.
        /// </summary>
        public DataSet Data = new DataSet();


        /// <summary>
        /// The constructor sets MesajMetni, Telefon and HataMesajı to an empty string, but it
        /// leaves BolumTipi and BeyanTipi null. It creates new Sicil, MesajParametreCL and
        /// ServisKontrol objects, so ServisKontrol is created twice.
        /// </summary>
        public BvkSmsGonderimType()
        {
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            BslBorcLimiti  = 0;
            BtsBorcLimiti = 0;
            GecikmeliMi  = 0;
            Gun = 0;
            KisiSayisi =0;
            VadeTarihi  = null;
            GonderimYeriId = 0;
            HataKodu = 0;
            HataMesajı = "";
            BvkSicilId = 0;
            MesajMetni = "";
            Telefon = "";
            Sicil = new BvkSicilCL();
            MesajParametreCL = new TopluSmsMesajParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }

    #endregion

    #region EKRAN_TIPLERI
    //Plaka arama ekranı
    public class BvkSicilPlakaType
    {
        /// <summary>
        /// The search fields start as 0 and an empty string, and the constructor assigns these same
        /// values again.
        /// </summary>
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";

        /// <summary>
        /// The constructor does not reset aramaBvkSicilID, so its initializer value of 0 is what a
        /// new instance holds.
        /// </summary>
        public long aramaBvkSicilID = 0;

        public BvkSicilPlakaCL SicilPlaka = new BvkSicilPlakaCL();
        public List<BvkSicilPlakaCL> Liste = new List<BvkSicilPlakaCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// The class holds two DataSets, dsSicilListesi and Data, both created only by their
        /// initializers.
        /// </summary>
        public DataSet dsSicilListesi = new DataSet();

        public DataSet Data = new DataSet();

        public BvkSicilPlakaType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";

            // SicilPlaka, Liste and ServisKontrol are each created twice, first by their
            // initializers and then here.
            SicilPlaka = new BvkSicilPlakaCL();
            Liste = new List<BvkSicilPlakaCL>();
            ServisKontrol = new ServisIstek();
        }
    }

    //Sube arama ekranı
    public class BvkSicilSubeAramaType
    {
        public long SicilKodu = 0;
        public long SubeKodu = 0;
        public string SubeAdi = "";
        public string SubeYetkilAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// SicilSubeCL and Data are created once by their initializers, while ServisKontrol is
        /// replaced in the constructor.
        /// </summary>
        public BvkSicilSubeCL SicilSubeCL = new BvkSicilSubeCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkSicilSubeAramaType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";

            ServisKontrol = new ServisIstek();
        }
    }

    //Sicil arama ekranı
    [Serializable]
    public class BvkSicilType
    {
        /// <summary>
        /// These are auto-properties that the constructor never assigns, so IslemSonucAciklama
        /// starts null here, not as the empty string used in most other types.
        /// </summary>
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaTcKimlikNo = 0;

        public long aramaBolumTipi = 0;
        public long aramaBeyanTipi = 0;
        public long aramaBslBeyanSira = 0;
        public long aramaBtsBeyanSira = 0;
        public long aramaBslVadeYili = 0;
        public long aramaBtsVadeYili = 0;
        public long aramaBslTaksitNo = 0;
        public long aramaBtsTaksitNo = 0;
        /// <summary>
        /// These DateTime fields are not nullable and are never assigned, so they start as
        /// DateTime.MinValue; null cannot be stored in them.
        /// </summary>
        public System.DateTime aramaSonOdemeTarihi;
        public System.DateTime aramaVadeTarihi;
        public long sicilKulanildimi = 0;
        /// <summary>
        /// SicilToplamBorc is decimal and starts at 0. The constructor assigns 0 again.
        /// </summary>
        public decimal SicilToplamBorc = 0;
        public long aramaID = 0;
        
        public long aramaVergiNo = 0;

        /// <summary>
        /// The constructor replaces Sicil, Liste and ServisKontrol. SicilSubeCL, GenelParametre,
        /// KurumYetki and both DataSets keep their initializer instances.
        /// </summary>
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkSicilSubeCL SicilSubeCL = new BvkSicilSubeCL();
        public BvkGenelParametreCL GenelParametre = new BvkGenelParametreCL();
        public List<BvkSicilCL> Liste = new List<BvkSicilCL>();
        public BireyKurumYetkiCL KurumYetki = new BireyKurumYetkiCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsSicilListesi = new DataSet();
        public DataSet Data = new DataSet();
        /// <summary>
        /// sIlkKaydedenKullanici and sSonKaydedenKullanici start as an empty string, and the
        /// constructor does not touch them.
        /// </summary>
        public string sIlkKaydedenKullanici = "";
        public string sSonKaydedenKullanici = "";
        public long MahalleId = 0;
        public long SokakId = 0;
        public long BinaId = 0;
        /// <summary>
        /// GuzergahPlakaVarMi is int. The three plate parts are long, string and long, in that
        /// order, and the constructor resets them to 0, an empty string and 0.
        /// </summary>
        public int GuzergahPlakaVarMi = 0;
        public long GuzergahPlaka1 =0;
        public string GuzergahPlaka2 = "";
        public long GuzergahPlaka3 = 0;

        public BvkSicilType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaVergiNo = 0;
            aramaID = 0;
            aramaTcKimlikNo = 0;

            aramaBolumTipi = 0;
            aramaBeyanTipi = 0;
            aramaBslBeyanSira = 0;
            aramaBtsBeyanSira = 0;
            aramaBslVadeYili = 0;
            aramaBtsVadeYili = 0;
            aramaBslTaksitNo = 0;
            aramaBtsTaksitNo = 0;
            SicilToplamBorc = 0;
            MahalleId = 0;
            SokakId = 0;
            BinaId = 0;
            GuzergahPlakaVarMi = 0;
            GuzergahPlaka1 = 0;
            GuzergahPlaka2 = "";
            GuzergahPlaka3 = 0;
            Sicil = new BvkSicilCL();
            Liste = new List<BvkSicilCL>();
            ServisKontrol = new ServisIstek();
        }
    }

    //Tahakkuk Ekranı
    public class BvkSicilTahakkukType
    {
        /// <summary>
        /// The result members here are plain fields with initializers, and the constructor writes
        /// the same values again.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public long BolgeId = 0;
        public long SicilId = 0;
        public long SicilKodu = 0;
        public long BeyanYili = 0;
        public long SonBeyanId = 0;
        public long VergiKalemiId = 0;
        public long VergiKalemiKodu = 0;
        public int TaksitSayisi = 0;
        /// <summary>
        /// VergiFiyati is decimal, while TaksitSayisi is int; both start at 0.
        /// </summary>
        public decimal VergiFiyati = 0;
        public long BvkTahakkukDetayId = 0;
        public int ModulKodu = 0;
        /// <summary>
        /// TahakkukDetayKayitEdilsinmi starts as false and is set to false again in the
        /// constructor. TahakkukTarihi starts as null.
        /// </summary>
        public bool TahakkukDetayKayitEdilsinmi = false;
        public System.DateTime? TahakkukTarihi = null;



        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();

        /// <summary>
        /// TahakkukDetayList and BolgeListe start as empty lists from their initializers.
        /// </summary>
        public List<BvkTahakkukDetayCL> TahakkukDetayList = new List<BvkTahakkukDetayCL>();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// Only scalar fields are reset here. Sicil, Beyan, VergiKalemi, both lists, Data and
        /// ServisKontrol are each created once, by their initializers.
        /// </summary>
        public BvkSicilTahakkukType()
        {
            ModulKodu = 0;
            TahakkukDetayKayitEdilsinmi = false;
            IslemSonuc = false;
            IslemSonucAciklama = "";
        }
    }

    //Beyan sicil sorgusu
    [Serializable]
    public class BvkBeyanSicilSorguKriteri
    {
        /// <summary>
        /// As in BvkSicilSorguKriteri, Istek has no initializer and the constructor is empty, so it
        /// is null until a caller assigns it.
        /// </summary>
        public ServisIstek Istek { get; set; }
        public short SicilGrup { get; set; }
        public long SicilNo { get; set; }
        public long VergiNo { get; set; }
        /// <summary>
        /// SicilNo, VergiNo and TCKimlikNo are single values rather than pairs, and they start at
        /// 0.
        /// </summary>
        public long TCKimlikNo { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string GercekKisiTuzelKisi { get; set; }
        public string BabaAdi { get; set; }
        public string AnaAdi { get; set; }
        public short MeslekOdasi { get; set; }

        /// <summary>
        /// The empty body leaves every string null and every number 0.
        /// </summary>
        public BvkBeyanSicilSorguKriteri() { }
    }
    #endregion
}
