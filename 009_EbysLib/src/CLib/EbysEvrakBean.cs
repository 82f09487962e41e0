/*
 * Carries one document row of EBYSEVRAK together with a change set of its columns, so an UPDATE
 * and a log text can be built from only what was changed. Every column setter stores its value and
 * names its column in _kolonAdi. A SetDegisenler call right after the setter moves a value into
 * DegisenObje under that name and clears it. Many column names differ from the property names, and
 * several properties name no column at all. GetUpdate keys the statement on _id, and GetLog passes
 * the same change set to SqlVtIslem.GetLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Ebys.Lib.CInterface;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One document (EBYSEVRAK). ICERIK and ALTBILGI are written as :p binds. The unit, routing, relation,
    /// mail, signature and attendance lists, the metadata table and the metadata values (EvrakUstVeriKolonVeri,
    /// column name to value) travel with it but are not its columns.
    /// </summary>
    [Serializable]
    public class EbysEvrakBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        /// <summary>
        /// Holds the name of the last column whose setter ran and has not yet been recorded. Only
        /// one name is held, so setter and SetDegisenler calls must alternate for each changed
        /// column.
        /// </summary>
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Reading this property returns the live dictionary, so anything added to it directly also
        /// reaches GetUpdate and GetLog.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        private string _evrakGuid = "";
        private long _gonderimTipi;
        private DateTime? _islemTarihi;
        private long _kurumTipi;
        private string _kurumAltBirim = "";
        private long _evrakTipi;
        private long _ebysBirimId;
        private long _ebysPersonelId;
        private long _ebysKurumId;
        private string _ebysKurumAdi = "";
        private long _ebysSdpId;
        private string _sdpOzelKod = "";
        private string _sdpTamKodu = "";
        private string _konusu = "";
        private DateTime? _evrakTarihi;
        private string _evrakNo = "";
        private long _ebysBelgeTurId;
        private string _ekBilgi = "";
        private string _ilgi = "";
        private string _ozeti = "";
        private long _gelisTipi;
        private long _gizlilik;
        private long _aciliyet;
        /// <summary>
        /// Unlike the other identifiers this one is an int, and its column is spelled
        /// REFERANSEVRAKID.
        /// </summary>
        private int _refaransEvrakId;
        private long _sayi;
        private long _sayiYili;
        private DateTime? _sayiTarihi;
        private string _sayiSaati = "";
        private long _sayiAlanKullaniciId;
        private string _ustYaziAltBilgiAdres = "";
        private string _ustYaziAltBilgiWebAdresi = "";
        private string _ustYaziAltBilgiEposta = "";
        private string _ustYaziAltBilgiTelefon = "";
        private string _ustYaziAltBilgiFaxs = "";
        private string _ustYaziAltBilgiPersonel = "";
        private string _ustYaziAltBilgiUnvan = "";
        private string _ustYaziAltBilgiPerTelefon = "";
        private string _olusturmaSaati = "";
        private long _islemiBitirmeGonder;
        private DateTime? _islemiBitirmeGondermeTarihi;
        private string _islemiBitirmeGondermeSaati = "";
        private long _islemiBitirenKullaniciId;
        private string _havaleBeklemeIptalAciklama = "";
        private string _tumBirimlerAciklama = "";
        private long _imzayaGonder;
        private long _kontrolGonder;
        private long _imzaTur;
        private string _eImzaDogrulamaKodu = "";
        private DateTime? _arsivTarihi;
        private long _oturum;
        private long _birlesim;
        private string _donem = "";
        private long _ebysBelgeDilId;
        private long _bilgiEdinmeKanunu;
        private long _telifHakkıKanunu;
        private long _gidenBelgeTur;
        private long _ebysVekaletId;
        private long _vekaletVerenPersonelId;
        private long _kepTur;
        private string _kepId = "";
        /// <summary>
        /// Icerik and AltBilgi keep the array they are given, and their getters return that same
        /// array. If that array is passed to SetDegisenler, the change set and the field share one
        /// buffer, so later edits to its bytes show up in both.
        /// </summary>
        private byte[] _icerik;
        private byte[] _altBilgi;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _kayitYapanKullaniciAdiSoyadi = "";
        private int _havaleKabulDurumu;
        private long _olurlardaBirimOtoOnayla;
        /// <summary>
        /// The metadata table and the column-to-value metadata dictionary have no column setter.
        /// SetDegisenler never records them, and GetUpdate never writes them.
        /// </summary>
        private DataTable _dtEbysEvrakUstVeri = new DataTable();
        private Dictionary<string, object> _evrakUstVeriKolonVeri = new Dictionary<string, object>();
        /// <summary>
        /// The related-record objects start as new instances, never null. A caller can replace any
        /// of them through its property.
        /// </summary>
        private EbysBirimType _evrakBirimBilgisi = new EbysBirimType();
        private EbysEvrakIlgiType _evrakIlgiBilgisi = new EbysEvrakIlgiType();
        private EbysEvrakPostaType _postaBilgisi = new EbysEvrakPostaType();
        private EbysEvrakHavaleKurumType _haveleKurumBilgisi = new EbysEvrakHavaleKurumType();
        private EbysEvrakHavalePersonelType _personelImzaBilgisi = new EbysEvrakHavalePersonelType();
        private EbysEvrakHavaleBirimType _evrakHavaleBilgisi = new EbysEvrakHavaleBirimType();
        private EbysEncumenMeclisKatilimPersonelType _encumenMeclisKatilimPersonelBilgi = new EbysEncumenMeclisKatilimPersonelType();
        private string _sonucAciklama = "";
        /// <summary>
        /// Created empty under the table name. GetUpdate builds its SQL from DegisenObje and does
        /// not use this table.
        /// </summary>
        private DataTable _dtEbysEvrak = new DataTable("EBYSEVRAK");

        /// <summary>
        /// The change set starts empty, so a fresh bean produces an UPDATE with no recorded columns
        /// until SetDegisenler is used.
        /// </summary>
        public EbysEvrakBean()
        {
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysEvrak { get { return _dtEbysEvrak; } set { _dtEbysEvrak = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public string EvrakGuid { get { return _evrakGuid; } set { _evrakGuid = value; _kolonAdi = "EVRAKGUID"; } }
        public long GonderimTipi { get { return _gonderimTipi; } set { _gonderimTipi = value; _kolonAdi = "GONDERIMTIPI"; } }
        public DateTime? IslemTarihi { get { return _islemTarihi; } set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; } }
        /// <summary>
        /// KurumTipi is recorded under KURUMTIP, not KURUMTIPI.
        /// </summary>
        public long KurumTipi { get { return _kurumTipi; } set { _kurumTipi = value; _kolonAdi = "KURUMTIP"; } }
        public string KurumAltBirim { get { return _kurumAltBirim; } set { _kurumAltBirim = value; _kolonAdi = "KURUMALTBIRIM"; } }
        public long EvrakTipi { get { return _evrakTipi; } set { _evrakTipi = value; _kolonAdi = "EVRAKTIPI"; } }
        public long EbysBirimId { get { return _ebysBirimId; } set { _ebysBirimId = value; _kolonAdi = "EBYSBIRIMID"; } }
        public long EbysPersonelId { get { return _ebysPersonelId; } set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; } }
        public long EbysKurumId { get { return _ebysKurumId; } set { _ebysKurumId = value; _kolonAdi = "EBYSKURUMID"; } }
        public string EbysKurumAdi { get { return _ebysKurumAdi; } set { _ebysKurumAdi = value; _kolonAdi = "EBYSKURUMADI"; } }
        public long EbysSdpId { get { return _ebysSdpId; } set { _ebysSdpId = value; _kolonAdi = "EBYSSDPID"; } }
        public string SdpOzelKod { get { return _sdpOzelKod; } set { _sdpOzelKod = value; _kolonAdi = "SDPOZELKOD"; } }
        public string SdpTamKodu { get { return _sdpTamKodu; } set { _sdpTamKodu = value; _kolonAdi = "SDPTAMKODU"; } }
        public string Konusu { get { return _konusu; } set { _konusu = value; _kolonAdi = "KONUSU"; } }
        public DateTime? EvrakTarihi { get { return _evrakTarihi; } set { _evrakTarihi = value; _kolonAdi = "EVRAKTARIHI"; } }
        public string EvrakNo { get { return _evrakNo; } set { _evrakNo = value; _kolonAdi = "EVRAKNO"; } }
        public long EbysBelgeTurId { get { return _ebysBelgeTurId; } set { _ebysBelgeTurId = value; _kolonAdi = "EBYSBELGETURID"; } }
        public string EkBilgi { get { return _ekBilgi; } set { _ekBilgi = value; _kolonAdi = "EKBILGI"; } }
        public string Ilgi { get { return _ilgi; } set { _ilgi = value; _kolonAdi = "ILGI"; } }
        /// <summary>
        /// Ozeti is recorded under OZET.
        /// </summary>
        public string Ozeti { get { return _ozeti; } set { _ozeti = value; _kolonAdi = "OZET"; } }
        public long GelisTipi { get { return _gelisTipi; } set { _gelisTipi = value; _kolonAdi = "GELISTIPI"; } }
        public long Gizlilik { get { return _gizlilik; } set { _gizlilik = value; _kolonAdi = "GIZLILIK"; } }
        public long Aciliyet { get { return _aciliyet; } set { _aciliyet = value; _kolonAdi = "ACILIYET"; } }
        public int RefaransEvrakId { get { return _refaransEvrakId; } set { _refaransEvrakId = value; _kolonAdi = "REFERANSEVRAKID"; } }
        public long Sayi { get { return _sayi; } set { _sayi = value; _kolonAdi = "SAYI"; } }
        public long SayiYili { get { return _sayiYili; } set { _sayiYili = value; _kolonAdi = "SAYIYILI"; } }
        public DateTime? SayiTarihi { get { return _sayiTarihi; } set { _sayiTarihi = value; _kolonAdi = "SAYITARIHI"; } }
        public string SayiSaati { get { return _sayiSaati; } set { _sayiSaati = value; _kolonAdi = "SAYISAATI"; } }
        public long SayiAlanKullaniciId { get { return _sayiAlanKullaniciId; } set { _sayiAlanKullaniciId = value; _kolonAdi = "SAYIALANKULLANICIID"; } }
        /// <summary>
        /// The UstYaziAltBilgi properties all record under names starting with ALTBILGI. Each is
        /// distinct from the plain ALTBILGI key used by the AltBilgi byte array, so the two never
        /// overwrite each other in the change set.
        /// </summary>
        public string UstYaziAltBilgiAdres { get { return _ustYaziAltBilgiAdres; } set { _ustYaziAltBilgiAdres = value; _kolonAdi = "ALTBILGIADRES"; } }
        public string UstYaziAltBilgiWebAdresi { get { return _ustYaziAltBilgiWebAdresi; } set { _ustYaziAltBilgiWebAdresi = value; _kolonAdi = "ALTBILGIWEBADRESI"; } }
        public string UstYaziAltBilgiEposta { get { return _ustYaziAltBilgiEposta; } set { _ustYaziAltBilgiEposta = value; _kolonAdi = "ALTBILGIEPOSTA"; } }
        public string UstYaziAltBilgiTelefon { get { return _ustYaziAltBilgiTelefon; } set { _ustYaziAltBilgiTelefon = value; _kolonAdi = "ALTBILGITELEFON"; } }
        public string UstYaziAltBilgiFaxs { get { return _ustYaziAltBilgiFaxs; } set { _ustYaziAltBilgiFaxs = value; _kolonAdi = "ALTBILGIFAXS"; } }
        public string UstYaziAltBilgiPersonel { get { return _ustYaziAltBilgiPersonel; } set { _ustYaziAltBilgiPersonel = value; _kolonAdi = "ALTBILGIPERSONEL"; } }
        public string UstYaziAltBilgiUnvan { get { return _ustYaziAltBilgiUnvan; } set { _ustYaziAltBilgiUnvan = value; _kolonAdi = "ALTBILGIUNVAN"; } }
        public string UstYaziAltBilgiPerTelefon { get { return _ustYaziAltBilgiPerTelefon; } set { _ustYaziAltBilgiPerTelefon = value; _kolonAdi = "ALTBILGIPERTELEFON"; } }
        /// <summary>
        /// OlusturmaSaati is recorded under OLUSTURMASAAT.
        /// </summary>
        public string OlusturmaSaati { get { return _olusturmaSaati; } set { _olusturmaSaati = value; _kolonAdi = "OLUSTURMASAAT"; } }
        /// <summary>
        /// These four properties start with a lower-case letter. Their columns are ISLEMIBITIR,
        /// ISLEMIBITIRMETARIHI, ISLEMIBITIRMESAATI and ISLEMIBITIRENKULLANICIID.
        /// </summary>
        public long islemiBitirmeGonder { get { return _islemiBitirmeGonder; } set { _islemiBitirmeGonder = value; _kolonAdi = "ISLEMIBITIR"; } }
        public DateTime? islemiBitirmeGondermeTarihi { get { return _islemiBitirmeGondermeTarihi; } set { _islemiBitirmeGondermeTarihi = value; _kolonAdi = "ISLEMIBITIRMETARIHI"; } }
        public string islemiBitirmeGondermeSaati { get { return _islemiBitirmeGondermeSaati; } set { _islemiBitirmeGondermeSaati = value; _kolonAdi = "ISLEMIBITIRMESAATI"; } }
        public long islemiBitirenKullaniciId { get { return _islemiBitirenKullaniciId; } set { _islemiBitirenKullaniciId = value; _kolonAdi = "ISLEMIBITIRENKULLANICIID"; } }
        public string HavaleBeklemeIptalAciklama { get { return _havaleBeklemeIptalAciklama; } set { _havaleBeklemeIptalAciklama = value; _kolonAdi = "HAVALEBEKLEMEIPTALACIKLAMA"; } }
        public string TumBirimlerAciklama { get { return _tumBirimlerAciklama; } set { _tumBirimlerAciklama = value; _kolonAdi = "TUMBIRIMLERACIKLAMA"; } }
        public long ImzayaGonder { get { return _imzayaGonder; } set { _imzayaGonder = value; _kolonAdi = "IMZAYAGONDER"; } }
        public long KontrolGonder { get { return _kontrolGonder; } set { _kontrolGonder = value; _kolonAdi = "KONTROLGONDER"; } }
        public long ImzaTur { get { return _imzaTur; } set { _imzaTur = value; _kolonAdi = "IMZATUR"; } }
        public string EImzaDogrulamaKodu { get { return _eImzaDogrulamaKodu; } set { _eImzaDogrulamaKodu = value; _kolonAdi = "EIMZADOGRULAMAKODU"; } }
        public DateTime? ArsivTarihi { get { return _arsivTarihi; } set { _arsivTarihi = value; _kolonAdi = "ARSIVTARIHI"; } }
        public long Oturum { get { return _oturum; } set { _oturum = value; _kolonAdi = "OTURUM"; } }
        public long Birlesim { get { return _birlesim; } set { _birlesim = value; _kolonAdi = "BIRLESIM"; } }
        public string Donem { get { return _donem; } set { _donem = value; _kolonAdi = "DONEM"; } }
        public long EbysBelgeDilId { get { return _ebysBelgeDilId; } set { _ebysBelgeDilId = value; _kolonAdi = "EBYSBELGEDILID"; } }
        public long BilgiEdinmeKanunu { get { return _bilgiEdinmeKanunu; } set { _bilgiEdinmeKanunu = value; _kolonAdi = "BILGIEDINMEKANUNU"; } }
        /// <summary>
        /// The property name contains a dotless ı, but the column key is plain ASCII
        /// TELIFHAKLARIKANUNU. Code that looks up this column in DegisenObje must use that exact
        /// key.
        /// </summary>
        public long TelifHakkıKanunu { get { return _telifHakkıKanunu; } set { _telifHakkıKanunu = value; _kolonAdi = "TELIFHAKLARIKANUNU"; } }
        public long GidenBelgeTur { get { return _gidenBelgeTur; } set { _gidenBelgeTur = value; _kolonAdi = "GIDENBELGETUR"; } }
        public long EbysVekaletId { get { return _ebysVekaletId; } set { _ebysVekaletId = value; _kolonAdi = "EBYSVEKALETID"; } }
        public long VekaletVerenPersonelId { get { return _vekaletVerenPersonelId; } set { _vekaletVerenPersonelId = value; _kolonAdi = "VEKALETVERENPERSONELID"; } }
        public long KepTur { get { return _kepTur; } set { _kepTur = value; _kolonAdi = "KEPTUR"; } }
        public string KepId { get { return _kepId; } set { _kepId = value; _kolonAdi = "KEPID"; } }
        /// <summary>
        /// Setting Icerik or AltBilgi only names ICERIK or ALTBILGI. The bytes enter the change set
        /// only when SetDegisenler is passed the array.
        /// </summary>
        public byte[] Icerik { get { return _icerik; } set { _icerik = value; _kolonAdi = "ICERIK"; } }
        public byte[] AltBilgi { get { return _altBilgi; } set { _altBilgi = value; _kolonAdi = "ALTBILGI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// KayitYapanKullaniciAdiSoyadi, HavaleKabulDurumu and OlurlardaBirimOtoOnayla leave
        /// _kolonAdi untouched. A SetDegisenler right after one of them records its value under the
        /// column named by the last column setter, or records nothing if that name was already
        /// consumed.
        /// </summary>
        public string KayitYapanKullaniciAdiSoyadi { get { return _kayitYapanKullaniciAdiSoyadi; } set { _kayitYapanKullaniciAdiSoyadi = value; } }
        public int HavaleKabulDurumu { get { return _havaleKabulDurumu; } set { _havaleKabulDurumu = value; } }
        public long OlurlardaBirimOtoOnayla { get { return _olurlardaBirimOtoOnayla; } set { _olurlardaBirimOtoOnayla = value; } }
        /// <summary>
        /// These setters also name no column, so the document's metadata and related lists only
        /// travel with the bean.
        /// </summary>
        public DataTable DtEbysEvrakUstVeri { get { return _dtEbysEvrakUstVeri; } set { _dtEbysEvrakUstVeri = value; } }
        public Dictionary<string, object> EvrakUstVeriKolonVeri { get { return _evrakUstVeriKolonVeri; } set { _evrakUstVeriKolonVeri = value; } }
        public EbysBirimType EvrakBirimBilgisi { get { return _evrakBirimBilgisi; } set { _evrakBirimBilgisi = value; } }
        public EbysEvrakIlgiType EvrakIlgiBilgisi { get { return _evrakIlgiBilgisi; } set { _evrakIlgiBilgisi = value; } }
        public EbysEvrakPostaType PostaBilgisi { get { return _postaBilgisi; } set { _postaBilgisi = value; } }
        public EbysEvrakHavaleKurumType HaveleKurumBilgisi { get { return _haveleKurumBilgisi; } set { _haveleKurumBilgisi = value; } }
        public EbysEvrakHavalePersonelType PersonelImzaBilgisi { get { return _personelImzaBilgisi; } set { _personelImzaBilgisi = value; } }
        public EbysEvrakHavaleBirimType EvrakHavaleBilgisi { get { return _evrakHavaleBilgisi; } set { _evrakHavaleBilgisi = value; } }
        public EbysEncumenMeclisKatilimPersonelType EncumenMeclisKatilimPersonelBilgi { get { return _encumenMeclisKatilimPersonelBilgi; } set { _encumenMeclisKatilimPersonelBilgi = value; } }

        /// <summary>
        /// Empties the recorded columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but with a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter shares its name with the field and hides it, so the pending column
            // name is kept. For example, SetDegisenlerBosalt("konusu") turns an existing KONUSU
            // entry into KONUSU → null and adds nothing if KONUSU was never recorded.
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the setter that ran just before.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // The upper-casing changes nothing for the names the setters write, since they are
            // already upper-case ASCII.
            _kolonAdi = _kolonAdi.ToUpper();
            // An earlier entry for the same column is removed first, so the latest value wins. For
            // example, two Konusu updates leave one KONUSU key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty name means no column setter ran since the last call, so the value is
            // dropped instead of being stored under an empty key.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Resetting the name means a second SetDegisenler without a new setter records
            // nothing.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // Columns appear after SET only if they were recorded through SetDegisenler; changed
            // fields that were never recorded are not written. The row is matched by _id, which
            // stays 0 unless Id was set.
            return "Update EBYSEVRAK SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
