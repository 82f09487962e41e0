/*
 * Holds one row of the EVLENDIRMERANDEVU table, with the appointment, details for both parties,
 * court and audit values, and builds SQL text from only the columns a caller has marked as
 * changed. Each column property's setter stores the value and remembers that column's name in
 * _kolonAdi. The caller must then call SetDegisenler with the value, which copies the name and
 * value into _degisenObje and clears the remembered name. GetUpdate, GetInsert and GetLog each
 * hand that change map to SqlVtIslem; the first two wrap the result with the table name, and
 * GetUpdate also adds an ID condition. The map keeps its entries until SetDegisenlerBosalt clears
 * it, so one set of changes can feed an update or insert and a log in turn.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Evlendirme.WS.CLib
{
   /// <summary>
   /// Runtime serializers copy every instance field, including the pending column name, the change
   /// map, the service object and the nested beans. Serialization succeeds only if each of those
   /// field types is itself serializable.
   /// </summary>
   [Serializable()]
     public class RandevuBean
    {
        /// <summary>
        /// _id is the row key. GetUpdate reads this field directly for its Where clause, so it must
        /// hold the right value before an update is built. Numbers start at 0, strings at empty and
        /// dates at null, and getters return these defaults until something is assigned.
        /// </summary>
        private long _id = 0;
        private long _kodu = 0;
        private long _islemYili = 0;
        private DateTime? _randevuTarihi;
        private string _randevuSaati = "";
        private long _randevuIptal = 0;
        private string _nikahYeri = "";
        private long _nikahMemuruID = 0;
        private string _seriErkek = "";
        private string _seriNoErkek = "";
        private long _tcKimlikNoErkek = 0;
        private string _adiErkek = "";
        private string _soyadiErkek = "";
        private string _babaAdiErkek = "";
        private string _anaAdiErkek = "";
        private long _kanGrubuErkek = 0;
        private string _dogumYeriErkek = "";
        private DateTime? _dogumTarihiErkek = null;
        private string _dogumYeriIdErkek = "";
        private long _dogumYeriKoduErkek = 0;
        private long _medeniHaliErkek = 0;
        private string _mahalleErkek = "";
        private long _numIlIdErkek = 0;
        private long _numIlceIdErkek = 0;
        private string _ciltNoErkek = "";
        private string _aileSiraNoErkek = "";
        private string _bireySiraNoErkek = "";
        private long _verildigiYerIdErkek = 0;
        private long _verildigiYerKoduErkek = 0;
        private string _verildigiYerErkek = "";
        private long _verilisNedeniErkek = 0;
        private string _verilisKayitNoErkek = "";
        private DateTime? _verilisKayitTarihiErkek = null;
        private long _yasiErkek = 0;
        private long _diniErkek = 0;
        private long _adresNumIlIdErkek = 0;
        private long _adresNumIlceIdErkek = 0;
        private string _adresMahalleKoyErkek = "";
        private string _adresCaddeSokakErkek = "";
        private string _adresDiskapiNoErkek = "";
        private string _adresIcKapiNoErkek = "";
        private string _adresSiteErkek = "";
        private string _adresBlokErkek = "";
        private string _meslekErkekErkek = "";
        private long _sbtUyrukIdErkek = 0;
        private string _postaKoduErkek = "";
        private string _acikAdresErkek = "";
        private string _evTelefonuErkek = "";
        private string _isTelefonuErkek = "";
        private string _isDahiliNoErkek = "";
        private string _cepTelefonuErkek = "";
        private string _faxErkek = "";
        private string _ePostaErkek = "";
        private string _webAdresiErkek = "";
        private long _baskaVatandasligiVarmiErkek = 0;
        private string _seriKadin = "";
        private string _seriNoKadin = "";
        private long _tcKimlikNoKadin = 0;
        private string _adiKadin = "";
        private string _soyadiKadin = "";
        private string _babaAdiKadin = "";
        private string _anaAdiKadin = "";
        private long _kanGrubuKadin = 0;
        private string _dogumYeriKadin = "";
        private DateTime? _dogumTarihiKadin = null;
        private long _dogumYeriKoduKadin = 0;
        private long _medeniHaliKadin = 0;
        private string _mahalleKadin = "";
        private long _numIlIdKadin = 0;
        private long _numIlceIdKadin = 0;
        private string _ciltNoKadin = "";
        private string _aileSiraNoKadin = "";
        private string _bireySiraNoKadin = "";
        private long _verildigiYerIdKadin = 0;
        private long _verildigiYerKoduKadin = 0;
        private string _verildigiYerKadin = "";
        private long _verilisNedeniKadin = 0;
        private string _verilisKayitNoKadin = "";
        private DateTime? _verilisKayitTarihiKadin = null;
        private long _yasiKadin = 0;
        private long _diniKadin = 0;
        private long _adresNumIlIdKadin = 0;
        private long _adresNumIlceIdKadin = 0;
        private string _adresMahalleKoyKadin = "";
        private string _adresCaddeSokakKadin = "";
        private string _adresDiskapiNoKadin = "";
        private string _adresIcKapiNoKadin = "";
        private string _adresSiteKadin = "";
        private string _adresBlokKadin = "";
        private string _meslekKadinKadin = "";
        private long _sbtUyrukIdKadin = 0;
        private string _postaKoduKadin = "";
        private string _acikAdresKadin = "";
        private string _evTelefonuKadin = "";
        private string _isTelefonuKadin = "";
        private string _isDahiliNoKadin = "";
        private string _cepTelefonuKadin = "";
        private string _faxKadin = "";
        private string _ePostaKadin = "";
        private string _webAdresiKadin = "";
        private long _baskaVatandasligiVarmiKadin = 0;
        private long _bvkSicilIdDuzenleyen = 0;
        private long _bvkSicilIdOnaylayan = 0;
        private long _evlendirmeIzinBelgesi = 0;
        private long _vatandaslikErkek = 0;
        private long _vatandaslikKadin = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private string _mahkemeIlAdi = "";
        private string _mahkemeAdi = "";
        private string _mahkemeIlceAdi = "";
        private string _mahkemeEsas = "";
        private string _mahkemeKarar = "";
        private string _mahkemeNo = "";
        private long _mahkemeTuru = 0;
        private DateTime? _mahkemeTarihi = null;
        private long _mahkemeVGF = 0;
        private string _dusunceler = "";
        private string _vasiAdiSoyadiErkek = "";
        private string _vasiAdiSoyadiKadin = "";
        private DateTime? _bosanmaTarihi = null;
        private string _bosanmaKararNo = "";
        private string _oncekiSoyadiKadin = "";
        /// <summary>
        /// Holds the EVLENDIRMERANDEVUSAATID column value. It is separate from randevuSaatBilgisi,
        /// and setting one never changes the other.
        /// </summary>
        private long _evlendirmeRandevuSaatID = 0; 
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        /// <summary>
        /// Exposed read-only through TabloAdi. GetUpdate and GetInsert write the same table name as
        /// literal text, so changing this field alone would not change the generated SQL.
        /// </summary>
        private string _tabloAdi = "EVLENDIRMERANDEVU";
        /// <summary>
        /// Caller-managed state flags. Within this class they are only reset to false by the
        /// constructor and otherwise just stored and returned.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        /// <summary>
        /// Exposed through ServisKontrol for callers. The constructor replaces this initial
        /// instance with a fresh one.
        /// </summary>
        BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// _log and _sonKodu are plain storage for callers. GetLog builds its text from the change
        /// map and does not read _log.
        /// </summary>
        private string _log = "";
        private long _sonKodu=0;

        /// <summary>
        /// Pending column name: the last column property set, or empty after SetDegisenler runs.
        /// Setting two column properties before calling SetDegisenler keeps only the second name.
        /// For example, AdiErkek = "A"; SoyadiErkek = "B"; SetDegisenler("B") records only ESOYADI,
        /// and EADI is never marked.
        /// </summary>
        string _kolonAdi = "";
        /// <summary>
        /// SiraNo has no column name, so setting it leaves any pending _kolonAdi untouched.
        /// </summary>
        string _siraNo = "";
        /// <summary>
        /// Maps a column name to the value to write. SetDegisenler removes an existing key before
        /// adding, so each column appears once and its latest value wins. The default comparer
        /// matches keys case-sensitively, character for character.
        /// </summary>
        Dictionary<string, Object> _degisenObje = new Dictionary<string, Object>();
        /// <summary>
        /// These lookup objects are public both as fields and through the matching properties
        /// further down, so assigning through either one changes what the other returns. None of
        /// them is ever put into the change map.
        /// </summary>
        public UyrukType sbtKadinUyruk = new UyrukType();
        public UyrukType sbtErkekUyruk = new UyrukType();
        public SicilType bvkSicilOnaylayan = new SicilType();
        public SicilType bvkSicilDuzenleyen = new SicilType();

        /// <summary>
        /// Appointment slot details, kept apart from the EVLENDIRMERANDEVUSAATID column value. This
        /// object is never written to the change map.
        /// </summary>
        private EvlendirmeRandevuSaatBean randevuSaatBilgisi = new EvlendirmeRandevuSaatBean();
        /// <summary>
        /// The field initializers have already set these values. The constructor still resets the
        /// flags (IptalEdildimi through its setter), installs a new service object, zeroes SonKodu
        /// and empties the change map, so a new bean starts with nothing to write.
        /// </summary>
        public RandevuBean()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
             
        /// <summary>
        /// These non-column properties never touch _kolonAdi. They can be set between a column
        /// setter and SetDegisenler without losing the pending column.
        /// </summary>
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log { get { return _log; }set{_log=value;} }
         public long SonKodu { get { return _sonKodu;}set{_sonKodu=value;}}
        public string TabloAdi { get { return _tabloAdi; } }
        /// <summary>
        /// Returns the live dictionary, not a copy. Entries that callers add or remove here go
        /// straight into the generated SQL, bypassing _kolonAdi. Assigning null would make
        /// SetDegisenler, SetDegisenlerBosalt and the Get methods throw when they use the map.
        /// </summary>
        public Dictionary<string, Object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// Every column property from here on follows the same pattern: the setter stores the value
        /// and makes its column the pending one, but records nothing until SetDegisenler is called.
        /// Id also marks ID as pending, while GetUpdate takes _id for its Where clause whether or
        /// not ID is in the change map.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }        
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        /// <summary>
        /// The column name need not resemble the property name: IslemYili marks YILI. Always check
        /// the string in the setter rather than the property name.
        /// </summary>
        public long IslemYili
        {
            get { return _islemYili; }
            set { _islemYili = value; _kolonAdi = "YILI"; }
        }
        public string NikahYeri
        {
            get { return _nikahYeri; }
            set { _nikahYeri = value; _kolonAdi = "NIKAHYERI"; }
        }
        public long NikahMemuruId
        {
            get { return _nikahMemuruID; }
            set { _nikahMemuruID = value; _kolonAdi = "NIKAHMEMURID"; }
        }
        /// <summary>
        /// From here to WebAdresiErkek, the properties mark E-prefixed columns, and those from
        /// SeriKadin on mark the matching K-prefixed ones. The string in each setter becomes the
        /// key SqlVtIslem receives, so it must match the column it stands for.
        /// </summary>
        public string SeriErkek
        {
            get { return _seriErkek; }
            set { _seriErkek = value; _kolonAdi = "ESERI"; }
        }
        public string SeriNoErkek
        {
            get { return _seriNoErkek; }
            set { _seriNoErkek = value; _kolonAdi = "ESERINO"; }
        }
        public long TcKimlikNoErkek
        {
            get { return _tcKimlikNoErkek; }
            set { _tcKimlikNoErkek = value; _kolonAdi = "ETCKIMLIK"; }
        }
        public string AdiErkek
        {
            get { return _adiErkek; }
            set { _adiErkek = value; _kolonAdi = "EADI"; }
        }
        public string SoyadiErkek
        {
            get { return _soyadiErkek; }
            set { _soyadiErkek = value; _kolonAdi = "ESOYADI"; }
        }
        public string BabaAdiErkek
        {
            get { return _babaAdiErkek; }
            set { _babaAdiErkek = value; _kolonAdi = "EBABAADI"; }
        }
        public string AnaAdiErkek
        {
            get { return _anaAdiErkek; }
            set { _anaAdiErkek = value; _kolonAdi = "EANAADI"; }
        }
        public long KanGrubuErkek
        {
            get { return _kanGrubuErkek; }
            set { _kanGrubuErkek = value; _kolonAdi = "EKANGRUBU"; }
        }
        public string DogumYeriErkek
        {
            get { return _dogumYeriErkek; }
            set { _dogumYeriErkek = value; _kolonAdi = "EDOGUMYERI"; }
        }
        public long DogumYeriKoduErkek
        {
            get { return _dogumYeriKoduErkek; }
            set { _dogumYeriKoduErkek = value; _kolonAdi = "EDOGUMYERIKODU"; }
        }
        public DateTime? DogumTarihiErkek
        {
            get { return _dogumTarihiErkek; }
            set { _dogumTarihiErkek = value; _kolonAdi = "EDOGUMTARIHI"; }
        }
        public long MedeniHaliErkek
        {
            get { return _medeniHaliErkek; }
            set { _medeniHaliErkek = value; _kolonAdi = "EMEDENIHALI"; }
        }
        public string MahalleErkek
        {
            get { return _mahalleErkek; }
            set { _mahalleErkek = value; _kolonAdi = "EMAHALE"; }
        }
        public long NumIlIdErkek
        {
            get { return _numIlIdErkek; }
            set { _numIlIdErkek = value; _kolonAdi = "ENUMILID"; }
        }
        public long NumIlceIdErkek
        {
            get { return _numIlceIdErkek; }
            set { _numIlceIdErkek = value; _kolonAdi = "ENUMILCEID"; }
        }
        public string CiltNoErkek
        {
            get { return _ciltNoErkek; }
            set { _ciltNoErkek = value; _kolonAdi = "ECILTNO"; }
        }
        public string AileSiraNoErkek
        {
            get { return _aileSiraNoErkek; }
            set { _aileSiraNoErkek = value; _kolonAdi = "EAILESIRANO"; }
        }
        public string BireySiraNoErkek
        {
            get { return _bireySiraNoErkek; }
            set { _bireySiraNoErkek = value; _kolonAdi = "ESIRANO"; }
        }
        public long VerildigiYerIdErkek
        {
            get { return _verildigiYerIdErkek; }
            set { _verildigiYerIdErkek = value; _kolonAdi = "EVERILDIGIYERID"; }
        }
        public long VerildigiYerKoduErkek
        {
            get { return _verildigiYerKoduErkek; }
            set { _verildigiYerKoduErkek = value; _kolonAdi = "EVERILDIGIYERKODU"; }
        }
        public string VerildigiYerErkek
        {
            get { return _verildigiYerErkek; }
            set { _verildigiYerErkek = value; _kolonAdi = "EVERILDIGIYER"; }
        }
        public long VerilisNedeniErkek
        {
            get { return _verilisNedeniErkek; }
            set { _verilisNedeniErkek = value; _kolonAdi = "EVERILISNEDENIID"; }
        }
        public string VerilisKayitNoErkek
        {
            get { return _verilisKayitNoErkek; }
            set { _verilisKayitNoErkek = value; _kolonAdi = "EVERKAYITNO"; }
        }
        public DateTime? VerilisKayitTarihiErkek
        {
            get { return _verilisKayitTarihiErkek; }
            set { _verilisKayitTarihiErkek = value; _kolonAdi = "EKAYITTARIHI"; }
        }
        public long YasiErkek
        {
            get { return _yasiErkek; }
            set { _yasiErkek = value; _kolonAdi = "EYASI"; }
        }
        public long DiniErkek
        {
            get { return _diniErkek; }
            set { _diniErkek = value; _kolonAdi = "EDINI"; }
        }
        public long AdresNumIlIdErkek
        {
            get { return _adresNumIlIdErkek; }
            set { _adresNumIlIdErkek = value; _kolonAdi = "ENUMILIDADRES"; }
        }
        public long AdresNumIlceIdErkek
        {
            get { return _adresNumIlceIdErkek; }
            set { _adresNumIlceIdErkek = value; _kolonAdi = "ENUMILCEIDADRES"; }
        }
        public string AdresMahalleKoyErkek
        {
            get { return _adresMahalleKoyErkek; }
            set { _adresMahalleKoyErkek = value; _kolonAdi = "EADRESMAHKOY"; }
        }
        public string AdresCaddeSokakErkek
        {
            get { return _adresCaddeSokakErkek; }
            set { _adresCaddeSokakErkek = value; _kolonAdi = "EADRESCADDESOK"; }
        }
        public string AdresDiskapiNoErkek
        {
            get { return _adresDiskapiNoErkek; }
            set { _adresDiskapiNoErkek = value; _kolonAdi = "EADRESDISKAPINO"; }
        }
        public string AdresIcKapiNoErkek
        {
            get { return _adresIcKapiNoErkek; }
            set { _adresIcKapiNoErkek = value; _kolonAdi = "EADRESICKAPINO"; }
        }
        public string AdresSiteErkek
        {
            get { return _adresSiteErkek; }
            set { _adresSiteErkek = value; _kolonAdi = "EADRESSITE"; }
        }
        public string AdresBlokErkek
        {
            get { return _adresBlokErkek; }
            set { _adresBlokErkek = value; _kolonAdi = "EADRESBLOK"; }
        }
        /// <summary>
        /// MeslekErkekErkek marks EMESLEK, and MeslekKadinKadin further down marks KMESLEK.
        /// </summary>
        public string MeslekErkekErkek
        {
            get { return _meslekErkekErkek; }
            set { _meslekErkekErkek = value; _kolonAdi = "EMESLEK"; }
        }
        public long SbtUyrukIdErkek
        {
            get { return _sbtUyrukIdErkek; }
            set { _sbtUyrukIdErkek = value; _kolonAdi = "ESBTUYRUKID"; }
        }
        public string PostaKoduErkek
        {
            get { return _postaKoduErkek; }
            set { _postaKoduErkek = value; _kolonAdi = "EPOSTAKODU"; }
        }
        public string AcikAdresErkek
        {
            get { return _acikAdresErkek; }
            set { _acikAdresErkek = value; _kolonAdi = "EACIKADRES"; }
        }
        public string EvTelefonuErkek
        {
            get { return _evTelefonuErkek; }
            set { _evTelefonuErkek = value; _kolonAdi = "EEVTEL"; }
        }
        public string IsTelefonuErkek
        {
            get { return _isTelefonuErkek; }
            set { _isTelefonuErkek = value; _kolonAdi = "EISTEL"; }
        }
        public string IsDahiliNoErkek
        {
            get { return _isDahiliNoErkek; }
            set { _isDahiliNoErkek = value; _kolonAdi = "EISTELDAHILINO"; }
        }
        public string CepTelefonuErkek
        {
            get { return _cepTelefonuErkek; }
            set { _cepTelefonuErkek = value; _kolonAdi = "ECEPTEL"; }
        }
        public string FaxErkek
        {
            get { return _faxErkek; }
            set { _faxErkek = value; _kolonAdi = "EFAKS"; }
        }
        public string EPostaErkek
        {
            get { return _ePostaErkek; }
            set { _ePostaErkek = value; _kolonAdi = "EEPOSTA"; }
        }
        public string WebAdresiErkek
        {
            get { return _webAdresiErkek; }
            set { _webAdresiErkek = value; _kolonAdi = "EWEBADRESI"; }
        }
        public string SeriKadin
        {
            get { return _seriKadin; }
            set { _seriKadin = value; _kolonAdi = "KSERI"; }
        }
        public string SeriNoKadin
        {
            get { return _seriNoKadin; }
            set { _seriNoKadin = value; _kolonAdi = "KSERINO"; }
        }
        public long TcKimlikNoKadin
        {
            get { return _tcKimlikNoKadin; }
            set { _tcKimlikNoKadin = value; _kolonAdi = "KTCKIMLIK"; }
        }
        public string AdiKadin
        {
            get { return _adiKadin; }
            set { _adiKadin = value; _kolonAdi = "KADI"; }
        }
        public string SoyadiKadin
        {
            get { return _soyadiKadin; }
            set { _soyadiKadin = value; _kolonAdi = "KSOYADI"; }
        }
        public string BabaAdiKadin
        {
            get { return _babaAdiKadin; }
            set { _babaAdiKadin = value; _kolonAdi = "KBABAADI"; }
        }
        public string AnaAdiKadin
        {
            get { return _anaAdiKadin; }
            // This column name ends with a space, and that exact string, space included, is what
            // lands in the change map. Removing it with SetDegisenlerBosalt needs the same string
            // with the space.
            set { _anaAdiKadin = value; _kolonAdi = "KANAADI "; }
        }
        public long KanGrubuKadin
        {
            get { return _kanGrubuKadin; }
            set { _kanGrubuKadin = value; _kolonAdi = "KKANGRUBU"; }
        }
        public string DogumYeriKadin
        {
            get { return _dogumYeriKadin; }
            set { _dogumYeriKadin = value; _kolonAdi = "KDOGUMYERI"; }
        }
        public DateTime? DogumTarihiKadin
        {
            get { return _dogumTarihiKadin; }
            set { _dogumTarihiKadin = value; _kolonAdi = "KDOGUMTARIHI"; }
        }
        public long DogumYeriKoduKadin
        {
            get { return _dogumYeriKoduKadin; }
            set { _dogumYeriKoduKadin = value; _kolonAdi = "KDOGUMYERIKODU"; }
        }
        public long MedeniHaliKadin
        {
            get { return _medeniHaliKadin; }
            set { _medeniHaliKadin = value; _kolonAdi = "KMEDENIHALI"; }
        }
        public string MahalleKadin
        {
            get { return _mahalleKadin; }
            set { _mahalleKadin = value; _kolonAdi = "KMAHALE"; }
        }
        public long NumIlIdKadin
        {
            get { return _numIlIdKadin; }
            set { _numIlIdKadin = value; _kolonAdi = "KNUMILID"; }
        }
        public long NumIlceIdKadin
        {
            get { return _numIlceIdKadin; }
            set { _numIlceIdKadin = value; _kolonAdi = "KNUMILCEID"; }
        }
        public string CiltNoKadin
        {
            get { return _ciltNoKadin; }
            set { _ciltNoKadin = value; _kolonAdi = "KCILTNO"; }
        }
        public string AileSiraNoKadin
        {
            get { return _aileSiraNoKadin; }
            set { _aileSiraNoKadin = value; _kolonAdi = "KAILESIRANO"; }
        }
        public string BireySiraNoKadin
        {
            get { return _bireySiraNoKadin; }
            set { _bireySiraNoKadin = value; _kolonAdi = "KSIRANO"; }
        }
        public long VerildigiYerIdKadin
        {
            get { return _verildigiYerIdKadin; }
            set { _verildigiYerIdKadin = value; _kolonAdi = "KVERILDIGIYERID"; }
        }
        public long VerildigiYerKoduKadin
        {
            get { return _verildigiYerKoduKadin; }
            set { _verildigiYerKoduKadin = value; _kolonAdi = "KVERILDIGIYERKODU"; }
        }
        public string VerildigiYerKadin
        {
            get { return _verildigiYerKadin; }
            set { _verildigiYerKadin = value; _kolonAdi = "KVERILDIGIYER"; }
        }
        public long VerilisNedeniKadin
        {
            get { return _verilisNedeniKadin; }
            set { _verilisNedeniKadin = value; _kolonAdi = "KVERILISNEDENIID"; }
        }
        public string VerilisKayitNoKadin
        {
            get { return _verilisKayitNoKadin; }
            set { _verilisKayitNoKadin = value; _kolonAdi = "KVERKAYITNO"; }
        }
        public DateTime? VerilisKayitTarihiKadin
        {
            get { return _verilisKayitTarihiKadin; }
            set { _verilisKayitTarihiKadin = value; _kolonAdi = "KKAYITTARIHI"; }
        }
        public long YasiKadin
        {
            get { return _yasiKadin; }
            set { _yasiKadin = value; _kolonAdi = "KYASI"; }
        }
        public long DiniKadin
        {
            get { return _diniKadin; }
            set { _diniKadin = value; _kolonAdi = "KDINI"; }
        }
        public long AdresNumIlIdKadin
        {
            get { return _adresNumIlIdKadin; }
            set { _adresNumIlIdKadin = value; _kolonAdi = "KNUMILIDADRES"; }
        }
        public long AdresNumIlceIdKadin
        {
            get { return _adresNumIlceIdKadin; }
            set { _adresNumIlceIdKadin = value; _kolonAdi = "KNUMILCEIDADRES"; }
        }
        public string AdresMahalleKoyKadin
        {
            get { return _adresMahalleKoyKadin; }
            set { _adresMahalleKoyKadin = value; _kolonAdi = "KADRESMAHKOY"; }
        }
        public string AdresCaddeSokakKadin
        {
            get { return _adresCaddeSokakKadin; }
            set { _adresCaddeSokakKadin = value; _kolonAdi = "KADRESCADDESOK"; }
        }
        public string AdresDiskapiNoKadin
        {
            get { return _adresDiskapiNoKadin; }
            set { _adresDiskapiNoKadin = value; _kolonAdi = "KADRESDISKAPINO"; }
        }
        public string AdresIcKapiNoKadin
        {
            get { return _adresIcKapiNoKadin; }
            set { _adresIcKapiNoKadin = value; _kolonAdi = "KADRESICKAPINO"; }
        }
        public string AdresSiteKadin
        {
            get { return _adresSiteKadin; }
            set { _adresSiteKadin = value; _kolonAdi = "KADRESSITE"; }
        }
        public string AdresBlokKadin
        {
            get { return _adresBlokKadin; }
            set { _adresBlokKadin = value; _kolonAdi = "KADRESBLOK"; }
        }
        public string MeslekKadinKadin
        {
            get { return _meslekKadinKadin; }
            set { _meslekKadinKadin = value; _kolonAdi = "KMESLEK"; }
        }
        public long SbtUyrukIdKadin
        {
            get { return _sbtUyrukIdKadin; }
            set { _sbtUyrukIdKadin = value; _kolonAdi = "KSBTUYRUKID"; }
        }
        public string PostaKoduKadin
        {
            get { return _postaKoduKadin; }
            set { _postaKoduKadin = value; _kolonAdi = "KPOSTAKODU"; }
        }
        public string AcikAdresKadin
        {
            get { return _acikAdresKadin; }
            set { _acikAdresKadin = value; _kolonAdi = "KACIKADRES"; }
        }
        public string EvTelefonuKadin
        {
            get { return _evTelefonuKadin; }
            set { _evTelefonuKadin = value; _kolonAdi = "KEVTEL"; }
        }
        public string IsTelefonuKadin
        {
            get { return _isTelefonuKadin; }
            set { _isTelefonuKadin = value; _kolonAdi = "KISTEL"; }
        }
        public string IsDahiliNoKadin
        {
            get { return _isDahiliNoKadin; }
            set { _isDahiliNoKadin = value; _kolonAdi = "KISTELDAHILINO"; }
        }
        public string CepTelefonuKadin
        {
            get { return _cepTelefonuKadin; }
            set { _cepTelefonuKadin = value; _kolonAdi = "KCEPTEL"; }
        }
        public string FaxKadin
        {
            get { return _faxKadin; }
            set { _faxKadin = value; _kolonAdi = "KFAKS"; }
        }
        public string EPostaKadin
        {
            get { return _ePostaKadin; }
            set { _ePostaKadin = value; _kolonAdi = "KEPOSTA"; }
        }
        public string WebAdresiKadin
        {
            get { return _webAdresiKadin; }
            set { _webAdresiKadin = value; _kolonAdi = "KWEBADRESI"; }
        }
        /// <summary>
        /// The appointment columns. RandevuIptal is a stored column value, while IptalEdildimi
        /// further down is a flag with no column, so setting the flag alone never reaches the
        /// database text.
        /// </summary>
        public DateTime? RandevuTarihi
        {
            get { return _randevuTarihi; }
            set { _randevuTarihi = value; _kolonAdi = "RANDEVUTARIH"; }
        }
        public string RandevuSaati
        {
            get { return _randevuSaati; }
            set { _randevuSaati = value; _kolonAdi = "RANDEVUSAAT"; }
        }        
        public long RandevuIptal
        {
            get { return _randevuIptal; }
            set { _randevuIptal = value; _kolonAdi = "RANDEVUIPTAL"; }
        }
        /// <summary>
        /// The audit columns are filled only when a caller sets them and records them with
        /// SetDegisenler. Nothing in this class stamps users or dates automatically.
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        /// <summary>
        /// Setting BvkSicilIdDuzenleyen or BvkSicilIdOnaylayan does not update the
        /// bvkSicilDuzenleyen or bvkSicilOnaylayan objects, and those objects never feed these ids.
        /// The approver id marks the column BVKSICILIDDUZONAY.
        /// </summary>
        public long BvkSicilIdDuzenleyen
        {
            get { return _bvkSicilIdDuzenleyen; }
            set { _bvkSicilIdDuzenleyen = value; _kolonAdi = "BVKSICILIDDUZ"; }
        }
        public long BvkSicilIdOnaylayan
        {
            get { return _bvkSicilIdOnaylayan; }
            set { _bvkSicilIdOnaylayan = value; _kolonAdi = "BVKSICILIDDUZONAY"; }
        }
        public long EvlendirmeIzinBelgesi
        {
            get { return _evlendirmeIzinBelgesi; }
            set { _evlendirmeIzinBelgesi = value; _kolonAdi = "EVLENDIRMEIZIN"; }
        }
        public long VatandaslikKadin
        {
            get { return _vatandaslikKadin; }
            set { _vatandaslikKadin = value; _kolonAdi = "KVATANDASLIK"; }
        }
        public long VatandaslikErkek
        {
            get { return _vatandaslikErkek; }
            set { _vatandaslikErkek = value; _kolonAdi = "EVATANDASLIK"; }
        }
        /// <summary>
        /// The court fields mark MAHKEME-prefixed columns. MahkemeIlAdi and MahkemeIlceAdi mark
        /// MAHKEMEIL and MAHKEMEILCE, without the word for name.
        /// </summary>
        public string MahkemeIlAdi
        {
            get { return _mahkemeIlAdi; }
            set { _mahkemeIlAdi = value; _kolonAdi = "MAHKEMEIL"; }
        }
        public string MahkemeAdi
        {
            get { return _mahkemeAdi; }
            set { _mahkemeAdi = value; _kolonAdi = "MAHKEMEADI"; }
        }
        public string MahkemeIlceAdi
        {
            get { return _mahkemeIlceAdi; }
            set { _mahkemeIlceAdi = value; _kolonAdi = "MAHKEMEILCE"; }
        }
        public string MahkemeEsas
        {
            get { return _mahkemeEsas; }
            set { _mahkemeEsas = value; _kolonAdi = "MAHKEMEESAS"; }
        }
        public string MahkemeKarar
        {
            get { return _mahkemeKarar; }
            set { _mahkemeKarar = value; _kolonAdi = "MAHKEMEKARAR"; }
        }
        public string MahkemeNo
        {
            get { return _mahkemeNo; }
            set { _mahkemeNo = value; _kolonAdi = "MAHKEMENO"; }
        }
        public long MahkemeTuru
        {
            get { return _mahkemeTuru; }
            set { _mahkemeTuru = value; _kolonAdi = "MAHKEMETURU"; }
        }
        public DateTime? MahkemeTarihi
        {
            get { return _mahkemeTarihi; }
            set { _mahkemeTarihi = value; _kolonAdi = "MAHKEMETARIH"; }
        }
        public long MahkemeVgf
        {
            get { return _mahkemeVGF; }
            set { _mahkemeVGF = value; _kolonAdi = "MAHKEMEVGF"; }
        }
        public string Dusunceler
        {
            get { return _dusunceler; }
            set { _dusunceler = value; _kolonAdi = "DUSUNCELER"; }
        }

        public string VasiAdiSoyadiErkek
        {
            get { return _vasiAdiSoyadiErkek; }
            set { _vasiAdiSoyadiErkek = value; _kolonAdi = "EVASIADI"; }
        }
        public string VasiAdiSoyadiKadin
        {
            get { return _vasiAdiSoyadiKadin; }
            set { _vasiAdiSoyadiKadin = value; _kolonAdi = "KVASIADI"; }
        }
        public DateTime? BosanmaTarihi
        {
            get { return _bosanmaTarihi; }
            set { _bosanmaTarihi = value; _kolonAdi = "BOSANMATARIHI"; }
        }
        public string BosanmaKararNo
        {
            get { return _bosanmaKararNo; }
            set { _bosanmaKararNo = value; _kolonAdi = "BOSANMAKARARNO"; }
        }
        /// <summary>
        /// OncekiSoyadiKadin marks KADINKIZLIKSOYADI, a column name unlike the property name.
        /// </summary>
        public string OncekiSoyadiKadin
        {
            get { return _oncekiSoyadiKadin; }
            set { _oncekiSoyadiKadin = value; _kolonAdi = "KADINKIZLIKSOYADI"; }
        }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }

        public UyrukType SbtKadinUyruk { get { return sbtKadinUyruk; } set { sbtKadinUyruk = value; } }
        public UyrukType SbtErkekUyruk { get { return sbtErkekUyruk; } set { sbtErkekUyruk = value; } }
        public SicilType BvkSicilOnaylayan { get { return bvkSicilOnaylayan; } set { bvkSicilOnaylayan = value; } }
        public SicilType BvkSicilDuzenleyen { get { return bvkSicilDuzenleyen; } set { bvkSicilDuzenleyen = value; } }

        /// <summary>
        /// Marks EVLENDIRMERANDEVUSAATID as pending but leaves RandevuSaatBilgisi unchanged.
        /// Keeping the two consistent is up to the caller.
        /// </summary>
        public long EvlendirmeRandevuSaatId
        {
            get { return _evlendirmeRandevuSaatID; }
            set {_evlendirmeRandevuSaatID = value; _kolonAdi = "EVLENDIRMERANDEVUSAATID"; }
        }
        /// <summary>
        /// Plain object holder with no column. Assigning it neither marks nor records anything.
        /// </summary>
        public EvlendirmeRandevuSaatBean RandevuSaatBilgisi
        {
            get { return randevuSaatBilgisi; }
            set { randevuSaatBilgisi = value; }
        }

        /// <summary>
        /// Empties the whole change map but leaves any pending _kolonAdi in place. Call it once the
        /// built SQL has been used, otherwise the next GetUpdate or GetInsert includes the same
        /// columns again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the _kolonAdi field, so this overload works on the name it is
        /// given and leaves the pending column alone. If the name is present, its entry is replaced
        /// with null, so the column stays in the change set with a null value rather than dropping
        /// out. For example, {"EADI": "A"} becomes {"EADI": null}. An absent name changes nothing.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records the pending column with the value passed in. The value is not read back from the
        /// property, so a caller passing something other than what it assigned records the passed
        /// value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a second change to the same column replace the earlier entry.
            // Without this, Add would throw on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // If no column is pending, for example after a second call in a row or after setting
            // only a non-column property, nothing is added and the call does nothing.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the pending name stops a later SetDegisenler from recording the same column
            // again with a different value.
            _kolonAdi = "";
        }
      /// <summary>
      /// Builds an update statement from the change map's SET fragment, keyed on _id converted
      /// through ObjeDonustur.KentLong. For example, with _id = 42 the result is "Update
      /// EVLENDIRMERANDEVU SET &lt;fragment&gt; Where ID = 42". The change map is left as it was.
      /// </summary>
      public string GetUpdate()
        {
            string strResult = "";
            strResult = SqlVtIslem.GetUpdate(_degisenObje);
            strResult = "Update EVLENDIRMERANDEVU SET " + strResult + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return strResult;
        }
      /// <summary>
      /// Builds an insert statement by prefixing the fragment that SqlVtIslem.GetInsert returns.
      /// Which columns appear, including ID, depends entirely on what was recorded in the change
      /// map. The map is not cleared afterwards.
      /// </summary>
      public string GetInsert()
        {
            string strResult = "";
            strResult = SqlVtIslem.GetInsert(_degisenObje);
            strResult = "Insert INTO EVLENDIRMERANDEVU " + strResult;
            return strResult;
        }
      /// <summary>
      /// Returns the text SqlVtIslem.GetLog builds from the current change map. Call it before
      /// SetDegisenlerBosalt, because once the map is cleared the changes it would describe are
      /// gone.
      /// </summary>
      public string GetLog()
        {
            string strResult = SqlVtIslem.GetLog(_degisenObje);
            return strResult;
        }
    }
}
