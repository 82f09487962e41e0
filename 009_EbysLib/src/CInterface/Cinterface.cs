/*
 * Defines serializable parameter classes and the WCF service contracts that clients and service
 * implementations share. Each interface exposes its methods as operations. Most operations take a
 * typed object, many with a leading string command, and answer with a DataSet, a DataTable, a
 * scalar or the same typed object. All six classes are marked [Serializable] with no data-contract
 * attributes. Under WCF's default DataContractSerializer their fields travel, including the
 * compiler backing fields of auto-properties, so field names form the wire format. Operation and
 * parameter names also shape the messages, so renaming any member here breaks clients built
 * against the old contract.
 */
using BelmeRo.Lib.CIstek;
using Ebys.Lib.CLib;
using Ebys.Lib.EMobil;
using Ebys.Lib.EMobil.Type;
using System;
using System.Data;
using System.ServiceModel;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// A caller that fills only some members sends language defaults for the rest: null for every
    /// string and for Istek, zero for YetkiDurumu and KlasorTur. The receiver therefore cannot tell
    /// an unset number from an explicit zero.
    /// </summary>
    [Serializable]
    public class EbysPersonelKriteri
    {
        /// <summary>
        /// The same ServisIstek member appears on all five criteria classes here, while
        /// VtOlusturType carries one as a public field named ServisKontrol instead.
        /// </summary>
        public ServisIstek Istek { get; set; }

        public int YetkiDurumu { get; set; }

        public long KlasorTur { get; set; }

        /// <summary>
        /// The string members are passed through as given; nothing in this class checks their
        /// contents or format.
        /// </summary>
        public string PersonelTuru { get; set; }

        public string Durumu { get; set; }

        public string BirimIDler { get; set; }

        public string GrupIDler { get; set; }

        public string UnvanIDler { get; set; }

        public string BelgeErisimIDler { get; set; }
    }

    /// <summary>
    /// Mixes nullable and plain members. BslTarihi and BtsTarihi are DateTime?, so a caller can
    /// leave either date out, while RaporNo, id, BelgeId and KullaniciIdler always carry a number,
    /// defaulting to 0.
    /// </summary>
    [Serializable]
    public class LogSorguKriteri
    {
        public long RaporNo { get; set; }
        /// <summary>
        /// The lowercase name id is part of the serialized backing-field name, so a matching client
        /// type must use the same casing for the value to bind.
        /// </summary>
        public long id { get; set; }
        public long BelgeId { get; set; }
        public ServisIstek Istek { get; set; }
        /// <summary>
        /// A null date serializes as nil, distinct from DateTime.MinValue, so the receiver can tell
        /// a missing date from a supplied one.
        /// </summary>
        public DateTime? BslTarihi { get; set; }
        public DateTime? BtsTarihi { get; set; }
        public int KullaniciIdler { get; set; }
        public string IslemTipIDler { get; set; }
    }

    /// <summary>
    /// Every long and int starts at 0, and every string, DateTime? and Istek starts at null.
    /// Nothing here ties members together or checks them, so any combination can be sent.
    /// </summary>
    [Serializable]
    public class EbysEncumenMeclisSorguKriteri
    {
        public ServisIstek Istek { get; set; }

        /// <summary>
        /// No range is placed on these numeric members; any long value passes through this layer
        /// unchanged.
        /// </summary>
        public long calisanKontrolGondermesin { get; set; }
        public long yoneticiyeGelenHavaleleriGorsun { get; set; }
        public string yoneticiyeGelenHavaleGosterilecekEvraklar { get; set; }
        public long YetkiliOlduguBirimID { get; set; }
        public long PersonelBirimID { get; set; }
        public long YoneticiMi { get; set; }
        public long YaziIsleriMi { get; set; }
        public long PersonelID { get; set; }
        public int SorguTur { get; set; }
        public long VekaletAlanPersonelID { get; set; }
        public long Ay { get; set; }
        public long Yil { get; set; }
        public int TurGelenGiden { get; set; }
        public int RaporTipi { get; set; }
        public long KullaniciId { get; set; }
        public long EbysEvrakID { get; set; }
        /// <summary>
        /// Each of these dates is nullable and may be null independently of its partner. The class
        /// does not check that a Bsl value comes before its Bts value.
        /// </summary>
        public DateTime? BslIslemTarihi { get; set; }
        public DateTime? BtsIslemTarihi { get; set; }
        public long Oturum { get; set; }
        public long Birlesim { get; set; }
        public string Donem { get; set; }
        public string Konusu { get; set; }
        public string Ozet { get; set; }
        public long GizlilikID { get; set; }
        public long KayitYapanID { get; set; }
        /// <summary>
        /// Unlike the date pairs, BslSayi and BtsSayi are plain longs, so an omitted value arrives
        /// as 0 rather than null.
        /// </summary>
        public long BslSayi { get; set; }
        public long BtsSayi { get; set; }
        public DateTime? BslNumaratajTarihi { get; set; }
        public DateTime? BtsNumaratajTarihi { get; set; }
    }

    /// <summary>
    /// Groups a ServisIstek with string settings and one optional date; GelenEvrakTarihi is the
    /// only nullable member.
    /// </summary>
    [Serializable]
    public class EbysKepKriteri
    {
        public ServisIstek Istek { get; set; }

        public string KepKullaniciAdi { get; set; }

        public string KepKullaniciSifresi { get; set; }

        public string KepKullaniciIslemKodu { get; set; }

        public DateTime? GelenEvrakTarihi { get; set; }

        public string ListelemeTuru { get; set; }

        public string IletiTuru { get; set; }
    }

    /// <summary>
    /// Serves as the argument of IEbysDjaEvrak.BelgeListe. BelgeID and KlasorID each default to 0
    /// when a caller sets only the other.
    /// </summary>
    [Serializable]
    public class EbysBelgeSorguKriter
    {
        public ServisIstek Istek { get; set; }
        
        public long BelgeID { get; set; }

        public long KlasorID { get; set; }
    }

    /// <summary>
    /// Unlike the other classes, exposes its ServisIstek as a public field rather than a property,
    /// and normal construction leaves it non-null.
    /// </summary>
    [Serializable]
    public class VtOlusturType
    {
        /// <summary>
        /// The initializer runs first, and the constructor then assigns a second new instance, so
        /// after new VtOlusturType() the field holds the constructor's object. Deserializing a
        /// [Serializable] type runs neither, so on the receiving side ServisKontrol is whatever the
        /// payload held, null included.
        /// </summary>
        public ServisIstek ServisKontrol = new ServisIstek();

        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }

    /// <summary>
    /// All six operations share the parameter type AkisSemaSorguKriteri and return a DataSet. WCF
    /// operation names must be unique within a contract, so each query is a separate method rather
    /// than an overload.
    /// </summary>
    [ServiceContract]
    public interface IAkisSema
    {
        /// <summary>
        /// The parameter name kriter becomes the message part name, as paramIslem does elsewhere.
        /// Renaming it breaks clients that still send the old name.
        /// </summary>
        [OperationContract]
        DataSet GelenAkisSemasi(AkisSemaSorguKriteri kriter);

        [OperationContract]
        DataSet GidenAkisSemasi(AkisSemaSorguKriteri kriter);

        [OperationContract]
        DataSet ArsivBul(AkisSemaSorguKriteri kriter);

        [OperationContract]
        DataSet PostaBul(AkisSemaSorguKriteri kriter);

        [OperationContract]
        DataSet ZimmetBul(AkisSemaSorguKriteri kriter);

        [OperationContract]
        DataSet EvrakCevapBul(AkisSemaSorguKriteri kriter);
    }

    /// <summary>
    /// Every operation except deneme takes an ArsivDosyalarType. Islem and IslemBelgeKayit return
    /// that type, four list operations return DataSets, and two operations return nothing.
    /// </summary>
    [ServiceContract]
    public interface IArsivDosyalar
    {
        /// <summary>
        /// komut is an unconstrained string, so the contract does not fix which values an
        /// implementation accepts. This Islem(string, type) shape recurs on most contracts below.
        /// </summary>
        [OperationContract]
        ArsivDosyalarType Islem(string komut, ArsivDosyalarType paramIslem);

        /// <summary>
        /// The byte array travels inside the same message as the typed object, so its size counts
        /// against the binding's message and array-length quotas.
        /// </summary>
        [OperationContract]
        ArsivDosyalarType IslemBelgeKayit(ArsivDosyalarType paramIslem, Byte[] paramBelgeByte);

        [OperationContract]
        DataSet ArsivGridListe(ArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet GelenGidenArsivListe(ArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet FizikiArsivListe(ArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet EimzaGridListe(ArsivDosyalarType paramIslem);

        /// <summary>
        /// Neither void operation here is marked IsOneWay. The caller therefore still waits for the
        /// reply and receives any fault the service raises.
        /// </summary>
        [OperationContract]
        void ImzIcerikKayit(ArsivDosyalarType paramIslem,string user,string pass);

        [OperationContract]
        void deneme();
    }

    /// <summary>
    /// Shares the Islem and ArsivGridListe names with IArsivDosyalar but uses DjaArsivDosyalarType.
    /// The default SOAP action includes the contract name, so the equal names do not collide.
    /// </summary>
    [ServiceContract]
    public interface IDjaArsivDosyalar
    {
        [OperationContract]
        DjaArsivDosyalarType Islem(string komut,DjaArsivDosyalarType paramIslem);
        
        [OperationContract]
        DataSet ArsivGridListe(DjaArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet ArsivEkListe(DjaArsivDosyalarType paramIslem);
    }

    /// <summary>
    /// The single operation uses distinct request and response types, unlike the Islem operations
    /// that return the type they receive.
    /// </summary>
    [ServiceContract]
    public interface IEMobilEbysSV
    {
        [OperationContract]
        EMobilEbysBelgeDogrulamaCType BelgeDogrulama(EMobilEbysBelgeDogrulamaGType pType);
    }

    [ServiceContract]
    public interface IEbysArsivFormat
    {
        [OperationContract]
        EbysArsivFormatType Islem(string komut,EbysArsivFormatType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysArsivFormatType paramIslem);

        [OperationContract]
        DataSet ArsivFormatLogListe(EbysArsivFormatType paramIslem);
    }

    /// <summary>
    /// KlasorTipDoldur takes EbysKlasorTipType rather than EbysArsivKlasorType, so callers build a
    /// different object for it than for the other two operations.
    /// </summary>
    [ServiceContract]
    public interface IEbysArsivKlasor
    {
        [OperationContract]
        EbysArsivKlasorType Islem(String komut,EbysArsivKlasorType paramIslem);

        [OperationContract]
        DataSet FizikiArsivKlasorDoldur(EbysArsivKlasorType paramIslem);

        [OperationContract]
        DataSet KlasorTipDoldur(EbysKlasorTipType paramIslem);

    }

    /// <summary>
    /// Results come back in four shapes: the typed object from Islem, a long from
    /// KlasorKayitKontol, DataSets from the two list calls and a string from ArsivHiyarasiGetir.
    /// </summary>
    [ServiceContract]
    public interface IEbysArsivKonum
    {
        [OperationContract]
        EbysArsivKonumType Islem(String komut,EbysArsivKonumType paramIslem);

        [OperationContract]
        long KlasorKayitKontol(EbysArsivKonumType paramIslem);

        [OperationContract]
        DataSet FizikiArsivKonumDoldur(EbysArsivKonumType paramIslem);

        [OperationContract]
        DataSet ArsivKonumLogListe(EbysArsivKonumType paramIslem);

        [OperationContract]
        string ArsivHiyarasiGetir(EbysArsivKonumType paramIslem);
    }

    [ServiceContract]
    public interface IEbysBelgeDil
    {
        [OperationContract]
        EbysBelgeDilType Islem(String komut,EbysBelgeDilType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysBelgeDilType paramIslem);

        [OperationContract]
        DataSet DilLogListe(EbysBelgeDilType paramIslem);
    }

    [ServiceContract]
    public interface IEbysBelgeTur
    {
        [OperationContract]
        EbysBelgeTurType Islem(string komut,EbysBelgeTurType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysBelgeTurType paramIslem);

        [OperationContract]
        DataSet BelgeTurLogListe(EbysBelgeTurType paramIslem);

        [OperationContract]
        void RaporSablonYaz(EbysBelgeTurType paramIslem);

        /// <summary>
        /// WCF can serialize a DataTable only when its TableName is non-empty, so an implementation
        /// must name the table it returns. paramID travels as its own message part next to the
        /// typed object.
        /// </summary>
        [OperationContract]
        DataTable BelgeUstVeriBilgisiGetir(EbysBelgeTurType paramIslem, long paramID);
    }

    /// <summary>
    /// Islem and IslemBirim take the same arguments but are distinct operations with different
    /// action names. IslemIletisim applies the same command-and-object shape to
    /// EbysBirimIletisimType.
    /// </summary>
    [ServiceContract]
    public interface IEbysBirim
    {
        [OperationContract]
        EbysBirimType Islem(string komut,EbysBirimType paramIslem);
        
        [OperationContract]
        EbysBirimType IslemBirim(string komut,EbysBirimType paramIslem);

        [OperationContract]
        EbysBirimIletisimType IslemIletisim(string komut,EbysBirimIletisimType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysBirimType paramIslem);

        [OperationContract]
        DataSet BirimLogListe(EbysBirimType paramIslem);

        [OperationContract]
        DataSet BirimSemaDoldur(EbysBirimType paramIslem);

        [OperationContract]
        DataSet PersonelDoldur(EbysBirimType paramIslem);
    }

    /// <summary>
    /// BirimListe takes EbysBirimType, while the other queries take EbysBirimSdpYetkiType.
    /// SdpSikKullanimKayit and SdpSikKullanimIptal form a pair on EbysSdpSikKullanimlaraType, each
    /// returning the type it receives.
    /// </summary>
    [ServiceContract]
    public interface IEbysBirimSdpYetki
    {
        [OperationContract]
        EbysBirimSdpYetkiType Islem(string komut,EbysBirimSdpYetkiType paramIslem);

        [OperationContract]
        DataSet BirimListe(EbysBirimType paramIslem);

        [OperationContract]
        DataSet SdpDoldur(EbysBirimSdpYetkiType paramIslem);

        [OperationContract]
        DataSet BirimSdpYetkiDoldur(EbysBirimSdpYetkiType paramIslem);

        [OperationContract]
        DataSet BirimDosyaTasnifPlaniDoldur(EbysBirimSdpYetkiType paramIslem);

        [OperationContract]
        EbysSdpSikKullanimlaraType SdpSikKullanimKayit(EbysSdpSikKullanimlaraType paramIslem);
        [OperationContract]
        EbysSdpSikKullanimlaraType SdpSikKullanimIptal(EbysSdpSikKullanimlaraType paramIslem);
    }

    [ServiceContract]
    public interface IEbysBirimYetki
    {
        [OperationContract]
        EbysBirimYetkiType Islem(string komut,EbysBirimYetkiType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysBirimYetkiType paramIslem);

        [OperationContract]
        DataSet BirimYetkiLogListe(EbysBirimYetkiType paramIslem);

        [OperationContract]
        DataSet KullaniciDoldur(EbysBirimYetkiType paramIslem);

        [OperationContract]
        DataSet PersonelDoldur(EbysBirimYetkiType paramIslem);
    }

    /// <summary>
    /// Shares operation names such as YetkiOku, ArsivFormatString and FizikiArsivKlasorDoldur with
    /// IEbysEvrak. Its FizikiEkKayit and FizikiEkIptal take EbysDjaEvrakFizikiEklerType instead, so
    /// an object built for one contract's operation does not fit the other's.
    /// </summary>
    [ServiceContract]
    public interface IEbysDjaEvrak
    {
        [OperationContract]
        EbysDjaEvrakType Islem(string komut,EbysDjaEvrakType paramIslem);

        [OperationContract]
        EbysBirimYetkiType YetkiOku(EbysBirimYetkiType paramIslem);

        [OperationContract]
        string ArsivFormatString(EbysArsivFormatType paramIslem);

        /// <summary>
        /// The only operation in this namespace that takes EbysBelgeSorguKriter, the small criteria
        /// class declared above.
        /// </summary>
        [OperationContract]
        DataSet BelgeListe(EbysBelgeSorguKriter paramIslem);

        [OperationContract]
        DataSet BirimListe(EbysBirimType paramIslem);

        [OperationContract]
        DataSet SdpListe(EbysSdpType paramIslem);

        [OperationContract]
        DataSet BelgeTurListe(EbysBelgeTurType paramIslem);

        [OperationContract]
        DataSet DjaArsivDosyalarListe(DjaArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet ArsivEkListe(DjaArsivDosyalarType paramIslem);

        [OperationContract]
        EbysDjaEvrakFizikiEklerType FizikiEkKayit(EbysDjaEvrakFizikiEklerType paramIslem);

        [OperationContract]
        EbysDjaEvrakFizikiEklerType FizikiEkIptal(EbysDjaEvrakFizikiEklerType paramIslem);

        [OperationContract]
        DataSet FizikiArsivKlasorDoldur(EbysArsivKlasorType paramIslem);
        
        [OperationContract]
        DataSet BelgeIcinAtanmisUstVeriDoldur(EbysBelgeUstVeriType paramIslem);
    }

    /// <summary>
    /// Five Islem-style operations each work on their own type. Four DataSet list calls reuse four
    /// of those types, and EbysEImzaParametreType has no list call.
    /// </summary>
    [ServiceContract]
    public interface IEbysEImzaParametre
    {
        [OperationContract]
        EbysEImzaParametreType Islem(string komut,EbysEImzaParametreType paramIslem);

        [OperationContract]
        EbysImzaGecersizAlgoritmaType IslemGecersizAlgoritma(string komut,EbysImzaGecersizAlgoritmaType paramIslem);

        [OperationContract]
        EbysImzaBlackListAlgoritmaType IslemAlgoritma(string komut,EbysImzaBlackListAlgoritmaType paramIslem);

        [OperationContract]
        EbysImzaLogType IslemLog(string komut, EbysImzaLogType paramIslem);

        [OperationContract]
        EbysImzaBlackListSertifikaType IslemSertifika(string komut, EbysImzaBlackListSertifikaType paramIslem);

        [OperationContract]
        DataSet AlgoritmaGecersiListe(EbysImzaGecersizAlgoritmaType paramIslem);

        [OperationContract]
        DataSet AlgoritmaListe(EbysImzaBlackListAlgoritmaType paramIslem);

        [OperationContract]
        DataSet SertifikaListe(EbysImzaBlackListSertifikaType paramIslem);
        [OperationContract]
        DataSet LogListe(EbysImzaLogType paramIslem);
    }

    [ServiceContract]
    public interface IEbysEncumenMeclisKatilimPersonel
    {
        [OperationContract]
        EbysEncumenMeclisKatilimPersonelType Islem(string komut,EbysEncumenMeclisKatilimPersonelType paramIslem);

        [OperationContract]
        DataSet KatilanPersonelListe(EbysEncumenMeclisKatilimPersonelType paramIslem);

        [OperationContract]
        DataSet PersonelListe(EbysEncumenMeclisKatilimPersonelType paramIslem);
    }

    /// <summary>
    /// IslemDetay and GridDetayListe work on EbysEncumenMeclisKatilimSablonDetayType, separate from
    /// the type that Islem and GridListe use.
    /// </summary>
    [ServiceContract]
    public interface IEbysEncumenMeclisKatilimSablon
    {
        [OperationContract]
        EbysEncumenMeclisKatilimSablonType Islem(string komut,EbysEncumenMeclisKatilimSablonType paramIslem);

        [OperationContract]
        EbysEncumenMeclisKatilimSablonDetayType IslemDetay(string komut, EbysEncumenMeclisKatilimSablonDetayType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysEncumenMeclisKatilimSablonType paramIslem);

        [OperationContract]
        DataSet GridDetayListe(EbysEncumenMeclisKatilimSablonDetayType paramIslem);
    }

    /// <summary>
    /// The largest contract here mixes the Islem entry point with Kayit/Iptal pairs, OkuID lookups
    /// and list queries across many parameter types. Each method is its own operation, so adding
    /// one leaves existing calls intact but renaming one does not.
    /// </summary>
    [ServiceContract]
    public interface IEbysEvrak
    {
        [OperationContract]
        EbysEvrakType Islem(string komut,EbysEvrakType paramIslem);

        /// <summary>
        /// The method name contains the character İ, and WCF uses it unchanged in the operation and
        /// action names, so client proxies must carry the same spelling.
        /// </summary>
        [OperationContract]
        string ElektronikImzaSayiİcinSonOnaylayanTarihi(EbysEvrakType paramIslem);

        [OperationContract]
        DataSet AltKurumListe(EbysKurumType paramIslem);

        [OperationContract]
        EbysBirimYetkiType YetkiOku(EbysBirimYetkiType paramIslem);

        [OperationContract]
        DataSet EvrakListe(EbysEvrakType paramIslem);

        [OperationContract]
        DataSet KullaniciListe(EbysEvrakType paramIslem);

        [OperationContract]
        DataSet BirimListe(EbysBirimType paramIslem);

        [OperationContract]
        DataSet KurumListe(EbysKurumType paramIslem);

        [OperationContract]
        EbysKurumType KurumOkuID(EbysKurumType paramIslem);

        [OperationContract]
        DataSet SdpListe(EbysSdpType paramIslem);

        [OperationContract]
        DataSet EvrakTurListe(EbysEvrakTurType paramIslem);

        [OperationContract]
        DataSet BelgeTurListe(EbysBelgeTurType paramIslem);

        [OperationContract]
        DataSet BelgeDilListe(EbysBelgeDilType paramIslem);

        [OperationContract]
        string ArsivFormatString(EbysArsivFormatType paramIslem);

        [OperationContract]
        DataSet ArsivDosyalarListe(ArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet GelenGidenArsivListe(ArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet FizikiArsivListe(ArsivDosyalarType paramIslem);

        /// <summary>
        /// The bytes return inside the reply message, so the binding's reply size quotas limit how
        /// large a result can be.
        /// </summary>
        [OperationContract]
        byte[] BelgetByteBilgisiGetir(ArsivDosyalarType paramIslem);

        [OperationContract]
        DataSet HavaleIcinBirimDoldur(EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        DataSet HavaleEdilenBirimListe(EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        EbysEvrakHavaleBirimType HavaleBirimKayit(EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        EbysEvrakHavaleBirimType HavaleBirimIptal(EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        EbysEvrakHavaleBirimType HavaleOkuID(EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        EbysEvrakPostaType PostaEvrakOkuID(EbysEvrakPostaType paramIslem);

        [OperationContract]
        EbysEvrakHavalePersonelType HavalePersoenlKayit(EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        EbysEvrakHavalePersonelType HavalePersonelOkuID(EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        DataSet HavaleKurumListe(EbysEvrakHavaleKurumType paramIslem);

        [OperationContract]
        DataSet HavaleEdilenKurumListe(EbysEvrakHavaleKurumType paramIslem);

        [OperationContract]
        EbysEvrakHavaleKurumType HavaleKurumKayit(EbysEvrakHavaleKurumType paramIslem);

        [OperationContract]
        EbysEvrakHavaleKurumType HavaleKurumIptal(EbysEvrakHavaleKurumType paramIslem);

        [OperationContract]
        EbysEvrakSdpType SdpKayit(EbysEvrakSdpType paramIslem);

        [OperationContract]
        EbysEvrakSdpType SdpIptal(EbysEvrakSdpType paramIslem);

        [OperationContract]
        DataTable EvrakSdpDoldur(EbysEvrakSdpType paramIslem);

        [OperationContract]
        EbysEvrakArsivType EvrakArsivKayit(EbysEvrakArsivType paramIslem);

        [OperationContract]
        EbysEvrakArsivType EvrakArsivIptal(EbysEvrakArsivType paramIslem);

        [OperationContract]
        DataSet EvrakFizkiArsivDoldur(EbysEvrakArsivType paramIslem);

        [OperationContract]
        DataSet ArsivHiyaresiDoldur(EbysEvrakArsivType paramIslem);

        [OperationContract]
        DataSet EvrakArsivHiyaresiDoldur(EbysEvrakArsivType paramIslem);

        [OperationContract]
        EbysEvrakKisiselArsivType EvrakKisiselArsivKayit(EbysEvrakKisiselArsivType paramIslem);

        [OperationContract]
        EbysEvrakKisiselArsivType EvrakKisiselArsivIptal(EbysEvrakKisiselArsivType paramIslem);

        [OperationContract]
        DataSet EvrakKisiselArsivDoldur(EbysEvrakKisiselArsivType paramIslem);

        [OperationContract]
        EbysEvrakPostaDetayType PostaDetayKayit(EbysEvrakPostaDetayType paramIslem);

        [OperationContract]
        DataTable PostaBilgisi(EbysEvrakType paramIslem);

        [OperationContract]
        EbysEvrakZimmetPersonelType ZimmetPersonelOkuID(EbysEvrakZimmetPersonelType paramIslem);

        [OperationContract]
        EbysEvrakZimmetPersonelType ZimmetPersonelKayit(EbysEvrakZimmetPersonelType paramIslem);

        [OperationContract]
        DataSet ZimmetGonderilenPersonelListesi(EbysEvrakZimmetPersonelType paramIslem);

        [OperationContract]
        DataSet ZimmetBilgisiListesi(EbysEvrakZimmetPersonelType paramIslem);

        [OperationContract]
        int HavaleGidenKontrol(EbysEvrakHavaleBirimType paramIslem);
        [OperationContract]
        int ZimmetGidenKontrol(EbysEvrakZimmetPersonelType paramIslem);
        [OperationContract]
        EbysEvrakPostaType PostaKayit(EbysEvrakPostaType paramIslem);
        [OperationContract]
        EbysEvrakKontrolType KontrolKayit(EbysEvrakKontrolType paramIslem);
        [OperationContract]
        EbysEvrakImzaIptalBilgiType ImzaIptalKayit(EbysEvrakImzaIptalBilgiType paramIslem);
        [OperationContract]
        EbysEvrakFizikiEklerType FizikiEkKayit(EbysEvrakFizikiEklerType paramIslem);
        [OperationContract]
        EbysEvrakFizikiEklerType FizikiEkIptal(EbysEvrakFizikiEklerType paramIslem);

        [OperationContract]
        DataTable KisiselArsivKlasorDolsur(EbysKisiselArsivType paramIslem);

        [OperationContract]
        DataSet FizikiArsivKlasorDoldur(EbysArsivKlasorType paramIslem);

        [OperationContract]
        long EvrakKayitKontrol(EbysEvrakType paramIslem);

        [OperationContract]
        DataSet BelgeIcinAtanmisUstVeriDoldur(EbysBelgeUstVeriType paramIslem);

        [OperationContract]
        DataSet EvrakLogListe(EbysEvrakType paramIslem);
    }

    [ServiceContract]
    public interface IEbysEvrakAramaKriterleri
    {
        [OperationContract]
        EbysEvrakAramaKriterleriType Islem(string komut,EbysEvrakAramaKriterleriType paramIslem);

        [OperationContract]
        DataSet GridListe(EbysEvrakAramaKriterleriType paramIslem);
    }

    /// <summary>
    /// Exposes only Islem on EbysEvrakArsivType, while IEbysEvrak offers EvrakArsivKayit and
    /// EvrakArsivIptal on the same type as separate operations.
    /// </summary>
    [ServiceContract]
    public interface IEbysEvrakArsiv
    {
        [OperationContract]
        EbysEvrakArsivType Islem(string komut,EbysEvrakArsivType paramIslem);
    }

    [ServiceContract]
    public interface IEbysEvrakHavaleBirim
    {
        [OperationContract]
        EbysEvrakHavaleBirimType Islem(string komut,EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        DataSet HavaleListe(EbysEvrakHavaleBirimType paramIslem);

        [OperationContract]
        DataSet BirimListe(EbysEvrakHavaleBirimType paramIslem);
    }

    /// <summary>
    /// Has the same three operation names as IEbysEvrakHavaleBirim with a different parameter type.
    /// As separate contracts, their actions stay distinct.
    /// </summary>
    [ServiceContract]
    public interface IEbysEvrakHavaleKurum
    {
        [OperationContract]
        EbysEvrakHavaleKurumType Islem(string komut,EbysEvrakHavaleKurumType paramIslem);

        [OperationContract]
        DataSet HavaleListe(EbysEvrakHavaleKurumType paramIslem);

        [OperationContract]
        DataSet BirimListe(EbysEvrakHavaleKurumType paramIslem);
    }

    [ServiceContract]
    public interface IEbysEvrakHavalePersonel
    {
        [OperationContract]
        EbysEvrakHavalePersonelType Islem(string komut,EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        DataSet PersonelHavaleListe(EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        DataSet PersonelListe(EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        DataSet PersonelVekaletVerenleriDoldur(EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        DataSet ZimmeteGonderilenPersonleListesi(EbysEvrakHavalePersonelType paramIslem);

        [OperationContract]
        DataSet ZimmetPersonelListesi(EbysEvrakHavalePersonelType paramIslem);
    }

    /// <summary>
    /// IlgiListe is the one operation here that takes EbysSorguKriteri; the other three take
    /// EbysEvrakIlgiType.
    /// </summary>
    [ServiceContract]
    public interface IEbysEvrakIlgi
    {
        [OperationContract]
        EbysEvrakIlgiType Islem(string komut,EbysEvrakIlgiType paramIslem);

        [OperationContract]
        DataSet EvrakIlgiDoldur(EbysEvrakIlgiType paramIslem);

        [OperationContract]
        DataSet IlgiAl(EbysEvrakIlgiType paramIslem);

        [OperationContract]
        DataSet IlgiListe(EbysSorguKriteri kriter);
    }

    /// <summary>
    /// Like IEbysEvrakArsiv, exposes only Islem. IEbysEvrak separately offers
    /// EvrakKisiselArsivKayit, EvrakKisiselArsivIptal and EvrakKisiselArsivDoldur on the same type.
    /// </summary>
    [ServiceContract]
    public interface IEbysEvrakKisiselArsiv
    {
        [OperationContract]
        EbysEvrakKisiselArsivType Islem(string komut,EbysEvrakKisiselArsivType paramIslem);
    }
}
