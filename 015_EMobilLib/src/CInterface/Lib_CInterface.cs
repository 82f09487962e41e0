/*
 * Declares the WCF service contracts for the mobile backend and the data-carrier classes passed
 * through them. Most operations take a carrier object and return the same type, so inputs, result
 * flags, nested library objects and a DataSet of tabular results travel together in one round
 * trip. Every carrier has an IslemSonuc flag with IslemSonucAciklama, or a ServisIstek, or both,
 * and each constructor re-creates nested objects that the field initializers already create, so a
 * new carrier never has null nested members. The last contract instead pairs a request type ending
 * in GType with a response type ending in CType from EMobil.Lib.Type.
 */
using BelmeRo.Lib;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.CLib;
using EMobil.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace EMobil.Lib.CInterface
{
    #region kullanıcı
    /// <summary>
    /// Carrier for every operation of IEMobKullaniciSV. [Serializable] makes all its fields part of
    /// its serialized form, so any field added here also travels in that form.
    /// </summary>
    [Serializable]
    public class EMobKullaniciType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler

        public bool IslemSonuc = false;
        /// <summary>
        /// IslemSonuc defaults to false and its description to an empty string, so a carrier that
        /// no operation has touched reads as not successful rather than successful.
        /// </summary>
        public string IslemSonucAciklama = "";

        /// <summary>
        /// All numeric identifiers default to 0, so a value of 0 cannot be told apart from a value
        /// that was never set.
        /// </summary>
        public long KimlikNo = 0;
        public long Id = 0;
        public long BasvuruId = 0;
        public long BvkSicilId = 0;
        public string Telefon = "";

        //diğer ücretli Smsler için
        public string MesajMetni = "";


        /// <summary>
        /// HataKodu 0 with an empty HataMesajı is the state the constructor restores, so any other
        /// code or message was set after construction.
        /// </summary>
        public long HataKodu = 0;
        public string HataMesajı = "";

        public long Kodu = 0;
        public int IslemTuru = 0;
        public string Adi = "";
        public string Soyadi = "";
        public long IdKontrol = 0;
        public long OnayKontrol = 0;

        /// <summary>
        /// Nullable dates keep an unset range bound as null, which is distinct from
        /// DateTime.MinValue. Either bound can be left open independently.
        /// </summary>
        public DateTime? BaslangicBasvuruTarihi = null;
        public DateTime? BitisBasvuruTarihi = null;

        #endregion

        #region Kullanılanlar
        /// <summary>
        /// These are created here, and most are created again in the constructor. BasvuruCL, Data,
        /// Telefon and the other scalar fields keep only their initializer values.
        /// </summary>
        public EMobKullaniciCL KullaniciCL = new EMobKullaniciCL();
        public EMobBasvuruCL BasvuruCL = new EMobBasvuruCL();

        public EMobParametreCL genelparametre = new EMobParametreCL();

        public BvkSicilCL SicilCL = new BvkSicilCL();

        /// <summary>
        /// Data starts as an empty DataSet rather than null, so callers can inspect its Tables
        /// collection without a null check.
        /// </summary>
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        #endregion

        /// <summary>
        /// Runs after the field initializers, so HataKodu, HataMesajı and the four nested objects
        /// it assigns are each set twice. The end state is the same defaults either way.
        /// </summary>
        public EMobKullaniciType()
        {
            this.HataKodu = 0;
            this.HataMesajı = "";
            this.genelparametre = new EMobParametreCL();
            this.SicilCL = new BvkSicilCL();
            this.KullaniciCL = new EMobKullaniciCL();
            this.ServisKontrol = new ServisIstek();
        }
    }

    #endregion

    #region Sms Banka İnterface
    /// <summary>
    /// Every operation in this contract takes and returns EMobBankaOdemeKontrolType, so the result
    /// and any data come back on the returned object rather than through separate return values.
    /// </summary>
    [ServiceContract]
    public interface IEMobBankaOdemeKontrolSV
    {
        [OperationContract]
        EMobBankaOdemeKontrolType BankaListe(EMobBankaOdemeKontrolType pType);
        [OperationContract]
        EMobBankaOdemeKontrolType OkuParametre(EMobBankaOdemeKontrolType pType);
        [OperationContract]
        EMobBankaOdemeKontrolType BankaDogrulama(EMobBankaOdemeKontrolType pType);
    }

    /// <summary>
    /// Carrier for IEMobBankaOdemeKontrolSV. Unlike EMobKullaniciType it has no [Serializable]
    /// attribute.
    /// </summary>
    public class EMobBankaOdemeKontrolType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// IslemTarihi is null until a value is assigned, which is separate from any real date.
        /// </summary>
        public DateTime? IslemTarihi = null;

        #endregion

        #region Kullanılanlar
        /// <summary>
        /// ParametreClib and BankaCL hold the library objects that the banking operations exchange.
        /// Both are non-null from construction.
        /// </summary>
        public EMobParametreCL ParametreClib = new EMobParametreCL();
        public EMobBankaOdemeKontrolCL BankaCL = new EMobBankaOdemeKontrolCL();
       
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        #endregion

        /// <summary>
        /// Re-creates three of the four nested members. Data relies on its field initializer alone.
        /// </summary>
        public EMobBankaOdemeKontrolType()
        {
            this.ParametreClib = new EMobParametreCL();
            this.BankaCL = new EMobBankaOdemeKontrolCL();
            this.ServisKontrol = new ServisIstek();
          
        }
    }

    #endregion

    #region Belge interface
    /// <summary>
    /// Mixes carriers: receipt operations use EMobMakbuzType and payroll operations use
    /// EMobBordroType. BordroDataTable takes a personnel type and a payroll id directly and returns
    /// a bare DataTable, so it has no IslemSonuc flag to report an outcome.
    /// </summary>
    [ServiceContract]
    public interface IEMobBelgeSV
    {
        [OperationContract]
        EMobMakbuzType TahsilatListe(EMobMakbuzType pType);
        [OperationContract]
        EMobMakbuzType MakbuzDokum(EMobMakbuzType pType);
        [OperationContract]
        EMobBordroType BordroListe(EMobBordroType pType);
        [OperationContract]
        EMobBordroType BordroDokum(EMobBordroType pType);
        [OperationContract]
        DataTable BordroDataTable(int PersonelTipi, long pBordroId);
        [OperationContract]
        EMobBordroType BordroSmsGonder(EMobBordroType pType);
    }

    /// <summary>
    /// Carrier for the receipt operations of IEMobBelgeSV. The date range and MakbuzId are inputs,
    /// and MakbuzPdf with DosyaAdi hold a rendered document.
    /// </summary>
    public class EMobMakbuzType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// Both range bounds default to null, meaning not set.
        /// </summary>
        public DateTime? BaslamaTarihi = null;
        public DateTime? BitisTarihi = null;
        public long MakbuzId = 0;
        /// <summary>
        /// MesajTip is an int that defaults to 0, and nothing here gives its values a meaning.
        /// </summary>
        public int MesajTip = 0;
        /// <summary>
        /// MakbuzPdf is null, not an empty array, until filled, so its Length cannot be read
        /// without a null check.
        /// </summary>
        public byte[] MakbuzPdf = null;
        public string DosyaAdi = "";

        #endregion

        #region Kullanılanlar
       
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        #endregion

        public EMobMakbuzType()
        {
            this.ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// Carrier for the payroll operations of IEMobBelgeSV. Yil and Donem together with BordroKodu
    /// select a payroll period, and the other fields carry ids, an SMS target and text, and a
    /// rendered document.
    /// </summary>
    public class EMobBordroType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// PersonelTipi is the same kind of value that BordroDataTable takes as its first
        /// parameter.
        /// </summary>
        public int PersonelTipi = 0;
        /// <summary>
        /// BodroId is a payroll id. BordroDataTable receives the same kind of value as pBordroId.
        /// </summary>
        public long BodroId = 0;
        public int Yil = 0;
        public int Donem = 0;
        public int BordroKodu = 0;
        public long MakbuzId = 0;
        public long BvkSicilId = 0;
        public int MesajTip = 0;

        /// <summary>
        /// CepTelefon and SmsMesaj are the inputs BordroSmsGonder works with. Both default to empty
        /// strings.
        /// </summary>
        public string CepTelefon = "";
        public string SmsMesaj = "";
        /// <summary>
        /// MakbuzPdf is null until a document is produced, as in EMobMakbuzType.
        /// </summary>
        public byte[] MakbuzPdf = null;
        public string DosyaAdi = "";

        #endregion

        #region Kullanılanlar
      
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        #endregion

        /// <summary>
        /// Only ServisKontrol is re-created here. Every other member keeps its initializer value.
        /// </summary>
        public EMobBordroType()
        {
            this.ServisKontrol = new ServisIstek();
        }
    }

    #endregion

    #region parametre
    /// <summary>
    /// Parameter contract. All four operations take and return EMobParametreType, and
    /// OkuIdKullanici is the one that also carries a user object.
    /// </summary>
    [ServiceContract]
    public interface IEMobParametreSV
    {
        [OperationContract]
        EMobParametreType OkuId(EMobParametreType pType);
        [OperationContract]
        EMobParametreType Kayit(EMobParametreType pType);
        [OperationContract]
        EMobParametreType ParametreList(EMobParametreType pType);
        [OperationContract]
        EMobParametreType OkuIdKullanici(EMobParametreType pType);
    }

    /// <summary>
    /// Carrier for IEMobParametreSV. genelParametre holds a single parameter record and Liste holds
    /// several.
    /// </summary>
    public class EMobParametreType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        
        #endregion

        #region Kullanılanlar
        public EMobKullaniciCL KullaniciCLib = new EMobKullaniciCL();
        public EMobParametreCL genelParametre = new EMobParametreCL();
        /// <summary>
        /// Liste starts as an empty list, so callers can enumerate it or read Count without a null
        /// check.
        /// </summary>
        public List<EMobParametreCL> Liste = new List<EMobParametreCL>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        #endregion

        /// <summary>
        /// Re-creates all nested members except Data, which keeps its initializer.
        /// </summary>
        public EMobParametreType()
        {
            this.KullaniciCLib = new EMobKullaniciCL();
            this.genelParametre = new EMobParametreCL();
            this.Liste = new List<EMobParametreCL>();
            this.ServisKontrol = new ServisIstek();
        }
    }

    #endregion

    #region veritabanı
    /// <summary>
    /// The only operation returns a plain string rather than a carrier, so any outcome reaches the
    /// caller as text.
    /// </summary>
    [ServiceContract]
    public interface ISrvVeriTabaniSV
    {
        [OperationContract]
        string VtOlustur(VtOlusturType pType);
    }
    /// <summary>
    /// Carries nothing but ServisKontrol, so VtOlustur receives no other input through this type.
    /// </summary>
    [Serializable]
    public class VtOlusturType
    {

        #region Kullanılanlar
        public ServisIstek ServisKontrol = new ServisIstek();
        #endregion

        public VtOlusturType()
        {
            this.ServisKontrol = new ServisIstek();
        }
    }

    #endregion
    #region kurum

    /// <summary>
    /// Carrier for IEMobKurumSV and the only carrier with a property rather than a field for error
    /// data.
    /// </summary>
    [Serializable]
    public class EMobKurumType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler

        public EMobilHataCL HataCLib { get; set; }

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public long Kodu = 0;
        public long Id = 0;
        /// <summary>
        /// YetkiTahsilat and OdemeSekli are ints defaulting to 0, with no meaning for their values
        /// given here.
        /// </summary>
        public int YetkiTahsilat = 0;
        public string KurumAdı = "";
        public string Sifre = "";
        public long VezneID = 0;

        public int OdemeSekli = 0;

        /// <summary>
        /// MakbuzSeri and MakbuzSatirSayisi default to empty and 0.
        /// </summary>
        public string MakbuzSeri = "";

        public int MakbuzSatirSayisi = 0;

        public string BelediyeAdi = "";


        #endregion

        #region Kullanılanlar
        public EMobKurumCL KurumCL = new EMobKurumCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        #endregion

        /// <summary>
        /// Creates HataCLib, which has no initializer, and re-creates KurumCL and ServisKontrol.
        /// Data keeps its initializer value.
        /// </summary>
        public EMobKurumType()
        {
            this.KurumCL = new EMobKurumCL();
            this.ServisKontrol = new ServisIstek();
            this.HataCLib = new EMobilHataCL();
        }
    }

    /// <summary>
    /// Most operations round-trip EMobKurumType. KayitKonumlan takes a command string before the
    /// carrier, and VezneSeriOku returns only a string.
    /// </summary>
    [ServiceContract]
    public interface IEMobKurumSV
    {

        [OperationContract]
        EMobKurumType OkuId(EMobKurumType pType);
        [OperationContract]
        EMobKurumType OkuKey(EMobKurumType pType);
        [OperationContract]
        EMobKurumType Kayit(EMobKurumType pType);
        [OperationContract]
        EMobKurumType Iptal(EMobKurumType pType);
        [OperationContract]
        EMobKurumType KayitKonumlan(String pKomut, EMobKurumType pType);
        [OperationContract]
        EMobKurumType KurumTable(EMobKurumType pType);
        [OperationContract]
        EMobKurumType VezneListesi(EMobKurumType pType);
        [OperationContract]
        EMobKurumType SonKodu(EMobKurumType pType);
        [OperationContract]
        string VezneSeriOku(EMobKurumType pType);
    }

    #endregion

   
    #region KullaniciGiriş
    /// <summary>
    /// Every operation here takes and returns EMobKullaniciGirisType.
    /// </summary>
    [ServiceContract]
    public interface IEMobKullaniciGirisSV
    {
        [OperationContract]
        EMobKullaniciGirisType OkuId(EMobKullaniciGirisType pType);

        [OperationContract]
        EMobKullaniciGirisType Kayit(EMobKullaniciGirisType pType);

        [OperationContract]
        EMobKullaniciGirisType KullaniciHareketTable(EMobKullaniciGirisType pType);

    }


    #endregion

    #region Başvuru

    /// <summary>
    /// SicilOnayKontrol and OnayKontrol return an int instead of a carrier, so those two results
    /// come back without IslemSonuc or a description. Every other operation round-trips
    /// EMobBasvuruType.
    /// </summary>
    [ServiceContract]
    public interface IEMobBasvuruSV
    {
        [OperationContract]
        EMobBasvuruType OkuId(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType KullaniciOku(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType OkuKey(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType Kayit(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType Iptal(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType KullaniciTable(EMobBasvuruType pType);
        [OperationContract]
        int SicilOnayKontrol(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType SicilOkuKey(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType SicilOkuId(EMobBasvuruType pType);
        [OperationContract]
        int OnayKontrol(EMobBasvuruType pType);
        [OperationContract]
        EMobBasvuruType Kontrol(EMobBasvuruType pType);
    }

    #endregion

    #region Menü Tanıtım

    /// <summary>
    /// Menu contract. Every operation round-trips EMobMenuTanitimType, whose Menu member holds the
    /// menu record.
    /// </summary>
    [ServiceContract]
    public interface IEMobMenuTanitimSV
    {
        [OperationContract]
        EMobMenuTanitimType OkuId(EMobMenuTanitimType pType);
        [OperationContract]
        EMobMenuTanitimType OkuKey(EMobMenuTanitimType pType);
        [OperationContract]
        EMobMenuTanitimType Kayit(EMobMenuTanitimType pType);
        [OperationContract]
        EMobMenuTanitimType Iptal(EMobMenuTanitimType pType);
        [OperationContract]
        EMobMenuTanitimType MenuListe(EMobMenuTanitimType pType);
        [OperationContract]
        EMobMenuTanitimType SabitMenuYukle(EMobMenuTanitimType pType);
    }

    /// <summary>
    /// Carrier for IEMobMenuTanitimSV.
    /// </summary>
    public class EMobMenuTanitimType
    {
        //İŞLEMLERDE KULLANIYORUZ
        #region Public Değişkenler
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        #endregion

        #region Kullanılanlar
        public EMobMenuCL Menu = new EMobMenuCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();

        #endregion

        /// <summary>
        /// Unlike the other constructors this one also re-creates Data, so all three nested members
        /// are set twice.
        /// </summary>
        public EMobMenuTanitimType()
        {
            this.Menu = new EMobMenuCL();
            this.Data = new DataSet();
            this.ServisKontrol = new ServisIstek();
        }
    }

    #endregion

    #region Mobil

    /// <summary>
    /// ServiceContract() with empty parentheses is the same attribute as the bare [ServiceContract]
    /// used elsewhere.
    /// </summary>
    [ServiceContract()]
    public interface IEMobKullaniciSV
    {
        [OperationContract]
        EMobKullaniciType OkuId(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType OkuParametre(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType OkuKey(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType SicilOkuKey(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType SicilOkuId(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType Kayit(EMobKullaniciType pType);
        /// <summary>
        /// KayitKullanici returns a bare DataTable, so it has no IslemSonuc flag.
        /// EskiBelediyeUserCevir returns a string and SicilOnayKontrol returns an int.
        /// </summary>
        [OperationContract]
        DataTable KayitKullanici(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType Iptal(EMobKullaniciType pType);
        /// <summary>
        /// KayitKonumlan takes a command string before the carrier, in the same shape as the one in
        /// IEMobKurumSV.
        /// </summary>
        [OperationContract]
        EMobKullaniciType KayitKonumlan(String pKomut, EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType KullaniciTable(EMobKullaniciType pType);
        [OperationContract]
        string EskiBelediyeUserCevir(EMobKullaniciType pType);
        [OperationContract]
        int SicilOnayKontrol(EMobKullaniciType pType);
        [OperationContract]
        EMobKullaniciType SifreYaz(EMobKullaniciType pType);
        /// <summary>
        /// The last two operations name their parameter paramIslem rather than pType. They still
        /// take and return EMobKullaniciType.
        /// </summary>
        [OperationContract]
        EMobKullaniciType SmsGonder(EMobKullaniciType paramIslem);
        [OperationContract]
        EMobKullaniciType BordroTable(EMobKullaniciType paramIslem);
    }
    #endregion

    #region Raporlar

    /// <summary>
    /// Both operations take and return EMobRaporlarType.
    /// </summary>
    [ServiceContract]
    public interface IEMobRaporlarSV
    {
        [OperationContract]
        EMobRaporlarType YapilandirmaBasvuru(EMobRaporlarType pType);
        [OperationContract]
        EMobRaporlarType YapilandirmaBasvuruIptal(EMobRaporlarType pType);
        
    }

    #endregion

    #region Sms Banka İnterface
    /// <summary>
    /// Each operation takes a request type whose name ends in GType and returns a matching type
    /// whose name ends in CType, so requests and responses are separate objects rather than one
    /// round-trip carrier.
    /// </summary>
    [ServiceContract]
    public interface IEMobilEBelediyeSV
    {
        [OperationContract]
        EMobil.Lib.Type.EMobilBasvuruKayitCType BasvuruKayit(EMobil.Lib.Type.EMobilBasvuruKayitGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilKullaniciGirisCType KullaniciGiris(EMobil.Lib.Type.EMobilKullaniciGirisGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilMenuBilgisiCType MenuBilgisi(EMobil.Lib.Type.EMobilMenuBilgisiGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilSifreHatirlatCType SifreHatirlat(EMobil.Lib.Type.EMobilSifreHatirlatGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilKullaniciBilgileriGüncellemeCType KullaniciBilgileriGüncelleme(EMobil.Lib.Type.EMobilKullaniciBilgileriGüncellemeGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilKullaniciSifreGüncellemeCType KullaniciSifreGüncelleme(EMobil.Lib.Type.EMobilKullaniciSifreGüncellemeGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilGizlilikIlkesiCType GizlilikIlkesi(EMobil.Lib.Type.EMobilGizlilikIlkesiGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilKullanimSartlariCType KullanimSartlari(EMobil.Lib.Type.EMobilKullanimSartlariGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilHavaleBilgisiCType HavaleBilgisi(EMobil.Lib.Type.EMobilHavaleBilgisiGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilSicilBordroListeCType SicilBordroListe(EMobil.Lib.Type.EMobilSicilBordroListeGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilSicilBordroDokumCType SicilBordroDokum(EMobil.Lib.Type.EMobilSicilBordroDokumGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilMakbuzDokumCType MakbuzDokum(EMobil.Lib.Type.EMobilMakbuzDokumGType pType);
        /// <summary>
        /// The four SMS operations share the EMobilBorcSmsGType and EMobilBorcSmsCType pair, so one
        /// request shape serves both sending and checking.
        /// </summary>
        [OperationContract]
        EMobil.Lib.Type.EMobilBorcSmsCType BorcSmsGonder(EMobil.Lib.Type.EMobilBorcSmsGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilBorcSmsCType BorcSmsKontrol(EMobil.Lib.Type.EMobilBorcSmsGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilBorcSmsCType KulaniciSmsGonder(EMobil.Lib.Type.EMobilBorcSmsGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilBorcSmsCType SmsKontrol(EMobil.Lib.Type.EMobilBorcSmsGType pType);
        /// <summary>
        /// The two restructuring operations share the EMobilYapilandirmaGType and
        /// EMobilYapilandirmaCType pair.
        /// </summary>
        [OperationContract]
        EMobil.Lib.Type.EMobilYapilandirmaCType SicilYapilandirma(EMobil.Lib.Type.EMobilYapilandirmaGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilYapilandirmaCType SicilYapilandirmaKayit(EMobil.Lib.Type.EMobilYapilandirmaGType pType);
        [OperationContract]
        EMobil.Lib.Type.EMobilKvkkMetniCType KvkkBilgisi(EMobil.Lib.Type.EMobilKvkkMetniGType pType);
    }
    #endregion
}
