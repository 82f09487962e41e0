/*
 * Holds one marriage registration record in memory and turns the columns that were changed into
 * SQL text for the EVLENDIRME table. Every tracked value lives in a private field with a public
 * property, and changes are recorded in a dictionary that maps a column name to its value. Id,
 * Kodu, IslemYili and DefterSiraNo write into that dictionary themselves. Every other setter only
 * stores its value and remembers its column name in a shared field, so the caller must call
 * SetDegisenler with the value straight after that setter. GetUpdate, GetInsert and GetLog then
 * pass the dictionary to SqlVtIslem to build the statement or log text.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Evlendirme.WS.CLib
{
    /// <summary>
    /// Change-tracking bean for a marriage record. A typical cycle is to construct it, set
    /// properties, pair each ordinary setter with SetDegisenler, and then call GetInsert or
    /// GetUpdate. SetDegisenlerBosalt() clears the tracked changes so the same instance can be
    /// reused for the next statement. The class is marked Serializable, so every field, including
    /// the dictionary, the ServisIstek instance and the two UyrukType objects, takes part in
    /// serialization.
    /// </summary>
    [Serializable]
    public class EvlendirmeBean
    {
        #region platform için gereken kodlar
        /// <summary>
        /// Plain status flag. Nothing in this class reads it except its own property, and setting
        /// it never touches the change dictionary.
        /// </summary>
        private bool _kayitVarmi = false;
        /// <summary>
        /// Plain status flag. Like the other two flags, it is never written into the change
        /// dictionary, so it never shows up in the generated SQL.
        /// </summary>
        private bool _kayitEdildimi = false;
        /// <summary>
        /// Backing field for IptalEdildimi. The constructor resets it through the property rather
        /// than directly, which has the same effect because that setter only stores the value.
        /// </summary>
        private bool _iptalEdildimi = false;

        /// <summary>
        /// Puts a fresh bean into a known state: all three flags are false, SonKodu is 0, a new
        /// ServisIstek is in place and no column is tracked as changed.
        /// </summary>
        public EvlendirmeBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            // Replaces the ServisIstek created by the field initializer, so the instance this
            // constructor makes is the one ServisKontrol returns until a caller assigns another.
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            // Empties the change dictionary so that the first SQL built from a new bean holds only
            // columns set after construction.
            this.SetDegisenlerBosalt();
        }

        /// <summary>
        /// Untracked flag that callers can read and write freely. It has no column name and does
        /// not affect GetInsert or GetUpdate.
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        /// <summary>
        /// Untracked flag with the same behaviour as KayitVarmi. Its value is stored only on the
        /// bean.
        /// </summary>
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        /// <summary>
        /// Service request object exposed through ServisKontrol. It is never part of the change
        /// dictionary, and the setter lets a caller swap in another instance.
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        /// <summary>
        /// Free-text log holder. GetLog returns its text without assigning it here, so a caller who
        /// wants it kept must store the result in Log themselves.
        /// </summary>
        private string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Shared column-name slot. Most setters write a column name here, SetDegisenler reads it
        /// to choose the dictionary key, and SetDegisenler then resets it to an empty string. Only
        /// one pending name is kept at a time, so the most recent setter always wins.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// Numeric holder that the constructor resets to 0. It is not tracked and never reaches the
        /// generated SQL.
        /// </summary>
        private long _sonKodu = 0;
        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu= value; }
        }
        #endregion

        #region fiziki alanlar
        /// <summary>
        /// Table name exposed read-only. GetUpdate and GetInsert write the table name as a literal
        /// instead of reading this field, so changing it here would not change their output.
        /// </summary>
        private string _tabloAdi = "EVLENDIRME";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Column name to value map of pending changes. Setting a key again replaces its value, so
        /// each column appears at most once, and insertion order is whatever Dictionary keeps.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Gives direct access to the change map. Assigning a new dictionary replaces the tracked
        /// set wholesale. Assigning null makes the next tracked setter or SetDegisenler call throw,
        /// because each one calls ContainsKey on it.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Nationality objects for the bride and the groom, also reachable through SbtKadinUyruk
        /// and SbtErkekUyruk. They have no column name and are never written into the change
        /// dictionary.
        /// </summary>
        public UyrukType sbtKadinUyruk = new UyrukType();
        public UyrukType sbtErkekUyruk = new UyrukType();

        #endregion

        #region fiziksel alanlar
        /*Evlendirme bilgileri*/
        private long _id = 0;
        /// <summary>
        /// Record-level values. Id, Kodu, IslemYili and DefterSiraNo track themselves in the
        /// dictionary, while Defter, EvlendirmeRandevuId and IslemTarihi need a SetDegisenler call
        /// after their setter.
        /// </summary>
        private long _kodu = 0;
        private long _islemYili = 0;
        private long _defterSiraNo = 0;
        private long _Defter = 0;
        private long _evlendirmeRandevuId = 0;
        private System.Nullable<DateTime> _islemTarihi;

        /// <summary>
        /// Primary key of the record. GetUpdate always reads _id for its WHERE clause, whether or
        /// not this setter ever ran. If it never ran, the clause uses the default 0.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                // The setter stores the value, then removes any old "ID" entry and adds the new
                // one, which amounts to an overwrite. For example, setting Id to 5 and then to 8
                // leaves a single entry, "ID" mapped to 8.
                _id = value;
                // Unlike the self-clearing path in SetDegisenler, this setter leaves _kolonAdi as
                // "ID". A SetDegisenler(x) call that follows with no other setter in between would
                // overwrite the "ID" entry with x.
                _kolonAdi = "ID";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _id);
            }
        }
        /// <summary>
        /// Self-tracking like Id, under the key "KODU". It also leaves _kolonAdi pointing at "KODU"
        /// once it finishes.
        /// </summary>
        public long Kodu
        {
            get { return _kodu; }
            set
            {
                // The ContainsKey check before Add is required, because Dictionary.Add throws on a
                // duplicate key. Without the check, setting Kodu twice would fail the second time.
                _kodu = value;
                _kolonAdi = "KODU";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _kodu);
            }
        }
        /// <summary>
        /// Self-tracking under the key "YILI". The property name and the column name differ, so log
        /// or SQL text shows "YILI".
        /// </summary>
        public long IslemYili
        {
            get { return _islemYili; }
            set
            {
                _islemYili = value;
                _kolonAdi = "YILI";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _islemYili);
            }
        }
        /// <summary>
        /// Self-tracking. The key is written exactly as "SIRANO   " including the trailing spaces,
        /// and dictionary lookups are exact, so SetDegisenlerBosalt must be given that same string
        /// to reach this entry.
        /// </summary>
        public long DefterSiraNo
        {
            get { return _defterSiraNo; }
            set
            {
                _defterSiraNo = value;
                _kolonAdi = "SIRANO   ";
                if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, _defterSiraNo);
            }
        }
        /// <summary>
        /// Only stores the value and sets the pending column name "DEFTER". Nothing is tracked
        /// until SetDegisenler is called, so if the caller skips that call the column is left out
        /// of the SQL.
        /// </summary>
        public long Defter
        {
            get { return _Defter; }
            set
            {
                _Defter = value;
                _kolonAdi = "DEFTER";
            }
        }
        /// <summary>
        /// Stores the value and arms "EVLENDIRMERANDEVUID" for the next SetDegisenler call. Setting
        /// any other property first replaces that pending name.
        /// </summary>
        public long EvlendirmeRandevuId
        {
            get { return _evlendirmeRandevuId; }
            set
            {
                _evlendirmeRandevuId = value;
                _kolonAdi = "EVLENDIRMERANDEVUID";
            }
        }
 
        /// <summary>
        /// Nullable, so null means no date has been given. Like the other deferred setters, it
        /// needs SetDegisenler(value) to enter the dictionary under "ISLEMTARIH".
        /// </summary>
        public System.Nullable<DateTime> IslemTarihi
        {
            get { return _islemTarihi; }
            set
            {
                _islemTarihi = value;
                _kolonAdi = "ISLEMTARIH";
            }
        }


        // erkek bilgileri
        private string _seriErkek = "";
        /// <summary>
        /// Groom fields. Their setters use column names that start with E, and strings start empty,
        /// numbers start at 0 and dates start at null.
        /// </summary>
        private string _seriNoErkek = "";
        private long _tcKimlikNoErkek = 0;
        private string _adiErkek = "";
        private string _soyadiErkek = "";
        private string _babaAdiErkek = "";
        private string _anaAdiErkek = "";
        private long _kanGrubuErkek = 0;
        private string _dogumYeriErkek = "";
        private string _dogumYeriIdErkek = "";
        private long _dogumYeriKoduErkek = 0;
        private System.Nullable<DateTime> _dogumTarihiErkek;
        private long _medeniHaliErkek = 0;
        private string _mahalleErkek = "";
        private long _numIlIdErkek = 0;
        private long _numIlceIdErkek = 0;
        private string _kayitliOlduguİlErkek = "";
        private string _kayitliOlduguİlceErkek = "";
        private string _ciltNoErkek = "";
        private string _aileSiraNoErkek = "";
        private string _bireySiraNoErkek = "";
        private long _verildigiYerIdErkek = 0;
        private long _verildigiYerKoduErkek = 0;
        private string _verildigiYerErkek = "";
        private long _verilisNedeniErkek = 0;
        private string _verilisKayitNoErkek = "";
        private System.Nullable<DateTime> _verilisKayitTarihiErkek;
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
        private string _vasiAdiSoyadiErkek = "";
        private long _vatandaslikErkek = 0;
        private string _meslekErkekErkek = "";
        private long _sbtUyrukIdErkek = 0;
        private string _postaKoduErkek = "";
        private long _soyadiIstegiErkek = 0;
        private string _oncekiSoyadiErkek = "";
        private string _dilekceGelenSayisiErkek = "";
        private System.Nullable<DateTime> _dilekceGelenTarihiErkek;
        private string _dilekceGidenSayisiErkek = "";
        private System.Nullable<DateTime> _dilekceGidenTarihiErkek;
        private string _acikAdresErkek = "";
        private string _evTelefonuErkek = "";
        private string _isTelefonuErkek = "";
        private string _isDahiliNoErkek = "";
        private string _cepTelefonuErkek = "";
        private string _faxErkek = "";
        private string _ePostaErkek = "";
        private string _webAdresiErkek = "";

        //kız bilgileri
        private string _seriKadin = "";
        /// <summary>
        /// Bride fields, mirroring the groom block. Most of their column names start with K.
        /// </summary>
        private string _seriNoKadin = "";
        private long _tcKimlikNoKadin = 0;
        private string _adiKadin = "";
        private string _soyadiKadin = "";
        private string _babaAdiKadin = "";
        private string _anaAdiKadin = "";
        private long _kanGrubuKadin = 0;
        private string _dogumYeriKadin = "";
        private System.Nullable<DateTime> _dogumTarihiKadin;
        private long _dogumYeriKoduKadin = 0;
        private long _medeniHaliKadin = 0;
        private string _mahalleKadin = "";
        private long _numIlIdKadin = 0;
        private long _numIlceIdKadin = 0;
        private string _kayitliOlduguİlKadin = "";
        private string _kayitliOlduguİlceKadin = "";
        private string _ciltNoKadin = "";
        private string _aileSiraNoKadin = "";
        private string _bireySiraNoKadin = "";
        private long _verildigiYerIdKadin = 0;
        private long _verildigiYerKoduKadin=0;
        private string _verildigiYerKadin = "";
        private long _verilisNedeniKadin = 0;
        private string _verilisKayitNoKadin = "";
        private System.Nullable<DateTime> _verilisKayitTarihiKadin;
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
        private string _vasiAdiSoyadiKadin = "";
        private long _vatandaslikKadin = 0;
        private string _meslekKadinKadin = "";
        private long _sbtUyrukIdKadin = 0;
        private string _postaKoduKadin = "";
        private long _soyadiIstegiKadin = 0;
        private string _oncekiSoyadiKadin = "";
        private string _dilekceGelenSayisiKadin = "";
        private System.Nullable<DateTime> _dilekceGelenTarihiKadin;
        private string _dilekceGidenSayisiKadin = "";
        private System.Nullable<DateTime> _dilekceGidenTarihiKadin;
        private string _acikAdresKadin = "";
        private string _evTelefonuKadin = "";
        private string _isTelefonuKadin = "";
        private string _isDahiliNoKadin = "";
        private string _cepTelefonuKadin = "";
        private string _faxKadin = "";
        private string _ePostaKadin = "";
        private string _webAdresiKadin = "";

        //evlendirme tarihi
        private System.Nullable<DateTime> _evlendirmeTarihi;
        /// <summary>
        /// Wedding details. The date and its written form are stored separately, and no code here
        /// keeps the two in step.
        /// </summary>
        private string _evlendirmeTarihiYaziyla = "";
        private long _yerTuru = 0;
        private string _evlilikCuzdanNo = "";
        private long _evlilikTuru = 0;
        private string _ozelKutukSiraNo = "";


        //mahkeme karar bilgileri
        private string _mahkemeIlAdi = "";
        private string _mahkemeAdi = "";
        private string _mahkemeIlceAdi = "";
        private string _mahkemeEsas = "";
        private string _mahkemeKarar = "";
        private string _mahkemeNo = "";
        private long _mahkemeTuru = 0;
        private System.Nullable<DateTime> _mahkemeTarihi;
        private long _mahkemeVGF = 0;

        //personel bilgileri
        private string _dusunceler = "";
        /// <summary>
        /// Details of the staff who prepared and approved the record.
        /// </summary>
        private string _memurAdi = "";
        private long _bvkSicilIdDuzenleyen = 0;
        private long _bvkSicilIdOnaylayan = 0;
        private string _onaylayanAdi = "";


        //ortak adresi
        private long _malRejimi = 0;
        private long _mustereNumIlId = 0;
        private long _mustereNumIlceId = 0;
        private string _musterekMahaleKoy = "";
        private string _musterekCaddeSokak = "";
        private string _musterekDiskapiNo = "";
        private string _musterekIckapiNo = "";
        private string _musterekSite = "";
        private string _musterekBlok = "";
        private System.Nullable<DateTime> _musterekIkametTarihi;
        private string _musterekPostaKodu = "";
        private string _musterekAcikAdres = "";
        //evlenme esleri
        private string _erkeginOncekiEsi = "";
        //erkek sahiti
        private long _erkekSahitTcKimlikNo = 0;
        private string _erkekSahit = "";
        //kadinin onceki esi
        private string _kadininOncekiEsi = "";
        /// <summary>
        /// Registration and divorce dates, nullable like every other date field in this class.
        /// </summary>
        private System.Nullable<DateTime> _tescilTarihi;
        private System.Nullable<DateTime> _kadininBosanmaTarihi;
        //kadin sahiti
        private long _kadinSahitTcKimlikNo = 0;
        private string _kadinSahit = "";
        //evlenme izin belgesi geldimi?
        private long _evlendirmeIzinBelgesi = 0;
        //cinsiyeti alalim
        private string _cinsiyet = "";
        //saglik ocagi id si bilelim
        private long _evlendirmeSaglikOcagiId = 0;
        //boşandimi
        private long _bosandimi = 0;
        //boşanma Karar numarası
        private string _bosanmaKararNo = "";
        //Kadın dogum yaptimi
        private long _kadinDogumYaptimi = 0;
        //boşanma tarihi bilelim
        private System.Nullable<DateTime> _bosanmaTarihi;
        //ehliyet istensin mi
        private long _ehliyetBelgesiIstek = 0;
        //evlenme izin belgesi istensin mi
        private long _evlenmeIzinBelgesiIstegi = 0;
        //makbuz seri no
        private string _makbuzSeriNo = "";
        //makbuz no
        private string _makbuzNo = "";
        //makbuz tarihi
        private System.Nullable<DateTime> _makbuzTarihi;
        //evlenme yastazimsili eklensinmi
        private long _evlenmeYasalTemsilciIzni = 0;
        //Fiziksel Alanlar
        private long _ilkKayitKullaniciId = 0;
        /// <summary>
        /// Audit values for the first and last save. Nothing in GetInsert or GetUpdate fills them,
        /// so the caller must set and pair them like any other column.
        /// </summary>
        private long _sonKayitKullaniciId = 0;
        private System.Nullable<DateTime> _ilkKayitTarihi;
        private System.Nullable<DateTime> _sonKayitTarihi;
        //NÜFUS bilgileri
        private long _linkId = 0;

        // erkek bilgileri
        public string SeriErkek
        {
            // Deferred groom setter. Setting SeriErkek = "A" followed by SetDegisenler("A") puts
            // "ESERI" mapped to "A" in the dictionary and leaves _kolonAdi empty again.
            get { return _seriErkek; }
            set
            {
                _seriErkek = value;
                _kolonAdi = "ESERI";
            }
        }
        public string SeriNoErkek
        {
            get { return _seriNoErkek; }
            set
            {
                _seriNoErkek = value;
                _kolonAdi = "ESERINO";
            }
        }
        /// <summary>
        /// The groom identity number is held as a long with 0 as the "not given" value. The setter
        /// arms "ETCKIMLIK" and writes nothing to the dictionary until SetDegisenler runs.
        /// </summary>
        public long TcKimlikNoErkek
        {
            get { return _tcKimlikNoErkek; }
            set
            {
                _tcKimlikNoErkek = value;
                _kolonAdi = "ETCKIMLIK";
            }
        }
        /// <summary>
        /// Arms "EADI". If SoyadiErkek is set before SetDegisenler is called, the pending name
        /// becomes "ESOYADI" and the first name would be recorded under the surname column, so each
        /// setter and its SetDegisenler call must stay together.
        /// </summary>
        public string AdiErkek
        {
            get { return _adiErkek; }
            set
            {
                _adiErkek = value;
                _kolonAdi = "EADI";
            }
        }
        public string SoyadiErkek
        {
            get { return _soyadiErkek; }
            set
            {
                _soyadiErkek = value;
                _kolonAdi = "ESOYADI";
            }
        }
        public string BabaAdiErkek
        {
            get { return _babaAdiErkek; }
            set
            {
                _babaAdiErkek = value;
                _kolonAdi = "EBABAADI";
            }
        }
        public string AnaAdiErkek
        {
            get { return _anaAdiErkek; }
            set
            {
                _anaAdiErkek = value;
                _kolonAdi = "EANAADI";
            }
        }
        public long KanGrubuErkek
        {
            get { return _kanGrubuErkek; }
            set
            {
                _kanGrubuErkek = value;
                _kolonAdi = "EKANGRUBU";
            }
        }
        public string DogumYeriErkek
        {
            get { return _dogumYeriErkek; }
            set
            {
                _dogumYeriErkek = value;
                _kolonAdi = "EDOGUMYERI";
            }
        }
        public long DogumYeriKoduErkek
        {
            get { return _dogumYeriKoduErkek; }
            set
            {
                _dogumYeriKoduErkek = value;
                _kolonAdi = "EDOGUMYERIKODU";
            }
        }
        /// <summary>
        /// Nullable birth date whose column is "EDOGUMTARIHI". Passing null to SetDegisenler
        /// records a null value for that column rather than skipping it.
        /// </summary>
        public System.Nullable<DateTime> DogumTarihiErkek
        {
            get { return _dogumTarihiErkek; }
            set
            {
                _dogumTarihiErkek = value;
                _kolonAdi = "EDOGUMTARIHI";
            }
        }
        public long MedeniHaliErkek
        {
            get { return _medeniHaliErkek; }
            set
            {
                _medeniHaliErkek = value;
                _kolonAdi = "EMEDENIHALI";
            }
        }
        /// <summary>
        /// The column name is "EMAHALE", not a literal copy of the property name, so searches for
        /// the property name will not find the column in logs or SQL.
        /// </summary>
        public string MahalleErkek
        {
            get { return _mahalleErkek; }
            set
            {
                _mahalleErkek = value;
                _kolonAdi = "EMAHALE";
            }
        }
        /// <summary>
        /// Registry province and district ids that the setters store as given. NumIlIdErkek and
        /// NumIlceIdErkek are independent, and no code here checks that the district belongs to the
        /// province.
        /// </summary>
        public long NumIlIdErkek
        {
            get { return _numIlIdErkek; }
            set
            {
                _numIlIdErkek = value;
                _kolonAdi = "ENUMILID";
            }
        }
        public long NumIlceIdErkek
        {
            get { return _numIlceIdErkek; }
            set
            {
                _numIlceIdErkek = value;
                _kolonAdi = "ENUMILCEID";
            }
        }
        public string CiltNoErkek
        {
            get { return _ciltNoErkek; }
            set
            {
                _ciltNoErkek = value;
                _kolonAdi = "ECILTNO";
            }
        }
        public string AileSiraNoErkek
        {
            get { return _aileSiraNoErkek; }
            set
            {
                _aileSiraNoErkek = value;
                _kolonAdi = "EAILESIRANO";
            }
        }
        public string BireySiraNoErkek
        {
            get { return _bireySiraNoErkek; }
            set
            {
                _bireySiraNoErkek = value;
                _kolonAdi = "ESIRANO";
            }
        }
        /// <summary>
        /// The ID card issue place is kept three ways, as an id, a code and a text name. Each has
        /// its own column, and they are never cross-checked.
        /// </summary>
        public long VerildigiYerIdErkek
        {
            get { return _verildigiYerIdErkek; }
            set
            {
                _verildigiYerIdErkek = value;
                _kolonAdi = "EVERILDIGIYERID";
            }
        }
        public long VerildigiYerKoduErkek
        {
            get { return _verildigiYerKoduErkek; }
            set
            {
                _verildigiYerKoduErkek = value;
                _kolonAdi = "EVERILDIGIYERKODU";
            }
        }
        public string VerildigiYerErkek
        {
            get { return _verildigiYerErkek; }
            set
            {
                _verildigiYerErkek = value;
                _kolonAdi = "EVERILDIGIYER";
            }
        }
        public long VerilisNedeniErkek
        {
            get { return _verilisNedeniErkek; }
            set
            {
                _verilisNedeniErkek = value;
                _kolonAdi = "EVERILISNEDENIID";
            }
        }
        public string VerilisKayitNoErkek
        {
            get { return _verilisKayitNoErkek; }
            set
            {
                _verilisKayitNoErkek = value;
                _kolonAdi = "EVERKAYITNO";
            }
        }
        public System.Nullable<DateTime> VerilisKayitTarihiErkek
        {
            get { return _verilisKayitTarihiErkek; }
            set
            {
                _verilisKayitTarihiErkek = value;
                _kolonAdi = "EKAYITTARIHI";
            }
        }
        /// <summary>
        /// Age is stored as given. Nothing here derives it from DogumTarihiErkek, so the two can
        /// disagree unless the caller keeps them consistent.
        /// </summary>
        public long YasiErkek
        {
            get { return _yasiErkek; }
            set
            {
                _yasiErkek = value;
                _kolonAdi = "EYASI";
            }
        }
        public long DiniErkek
        {
            get { return _diniErkek; }
            set
            {
                _diniErkek = value;
                _kolonAdi = "EDINI";
            }
        }
        /// <summary>
        /// Address province and district ids. The column names end in ADRES, which keeps them apart
        /// from the registry ids ENUMILID and ENUMILCEID.
        /// </summary>
        public long AdresNumIlIdErkek
        {
            get { return _adresNumIlIdErkek; }
            set
            {
                _adresNumIlIdErkek = value;
                _kolonAdi = "ENUMILIDADRES";
            }
        }
        public long AdresNumIlceIdErkek
        {
            get { return _adresNumIlceIdErkek; }
            set
            {
                _adresNumIlceIdErkek = value;
                _kolonAdi = "ENUMILCEIDADRES";
            }
        }
        public string KayitliOlduguIlErkek
        {
            get { return _kayitliOlduguİlErkek; }
            set
            {
                _kayitliOlduguİlErkek = value;
                _kolonAdi = "EKAYITLIOLDUGUIL";
            }
        }
        public string KayitliOlduguIlceErkek
        {
            get { return _kayitliOlduguİlceErkek; }
            set
            {
                _kayitliOlduguİlceErkek = value;
                _kolonAdi = "EKAYITLIOLDUGUILCE";
            }
        }
        public string AdresMahalleKoyErkek
        {
            get { return _adresMahalleKoyErkek; }
            set
            {
                _adresMahalleKoyErkek = value;
                _kolonAdi = "EADRESMAHKOY";
            }
        }
        public string AdresCaddeSokakErkek
        {
            get { return _adresCaddeSokakErkek; }
            set
            {
                _adresCaddeSokakErkek = value;
                _kolonAdi = "EADRESCADDESOK";
            }
        }
        public string AdresDiskapiNoErkek
        {
            get { return _adresDiskapiNoErkek; }
            set
            {
                _adresDiskapiNoErkek = value;
                _kolonAdi = "EADRESDISKAPINO";
            }
        }
        public string AdresIcKapiNoErkek
        {
            get { return _adresIcKapiNoErkek; }
            set
            {
                _adresIcKapiNoErkek = value;
                _kolonAdi = "EADRESICKAPINO";
            }
        }
        public string AdresSiteErkek
        {
            get { return _adresSiteErkek; }
            set
            {
                _adresSiteErkek = value;
                _kolonAdi = "EADRESSITE";
            }
        }
        public string AdresBlokErkek
        {
            get { return _adresBlokErkek; }
            set
            {
                _adresBlokErkek = value;
                _kolonAdi = "EADRESBLOK";
            }
        }
        public string VasiAdiSoyadiErkek
        {
            get { return _vasiAdiSoyadiErkek; }
            set
            {
                _vasiAdiSoyadiErkek = value;
                _kolonAdi = "EVASIADI";
            }
        }
        public long VatandaslikErkek
        {
            get { return _vatandaslikErkek; }
            set
            {
                _vatandaslikErkek = value;
                _kolonAdi = "EVATANDASLIK";
            }
        }
        /// <summary>
        /// Arms "EMESLEK". The doubled word in the property name has no effect on the column.
        /// </summary>
        public string MeslekErkekErkek
        {
            get { return _meslekErkekErkek; }
            set
            {
                _meslekErkekErkek = value;
                _kolonAdi = "EMESLEK";
            }
        }
        /// <summary>
        /// Numeric nationality id with column "ESBTUYRUKID". It is separate from the SbtErkekUyruk
        /// object, and neither one updates the other.
        /// </summary>
        public long SbtUyrukIdErkek
        {
            get { return _sbtUyrukIdErkek; }
            set
            {
                _sbtUyrukIdErkek = value;
                _kolonAdi = "ESBTUYRUKID";
            }
        }
        public string PostaKoduErkek
        {
            get { return _postaKoduErkek; }
            set
            {
                _postaKoduErkek = value;
                _kolonAdi = "EPOSTAKODU";
            }
        }
        public long SoyadiIstegiErkek
        {
            get { return _soyadiIstegiErkek; }
            set
            {
                _soyadiIstegiErkek = value;
                _kolonAdi = "ESOYADIISTEGI";
            }
        }
        public string OncekiSoyadiErkek
        {
            get { return _oncekiSoyadiErkek; }
            set
            {
                _oncekiSoyadiErkek = value;
                _kolonAdi = "EONCEKISOYADI";
            }
        }
        /// <summary>
        /// Incoming and outgoing petition number and date pairs. Each of the four values has its
        /// own column and its own deferred setter.
        /// </summary>
        public string DilekceGelenSayisiErkek
        {
            get { return _dilekceGelenSayisiErkek; }
            set
            {
                _dilekceGelenSayisiErkek = value;
                _kolonAdi = "EDILEKCEGELENSAYI";
            }
        }
        public System.Nullable<DateTime> DilekceGelenTarihiErkek
        {
            get { return _dilekceGelenTarihiErkek; }
            set
            {
                _dilekceGelenTarihiErkek = value;
                _kolonAdi = "EDILEKCEGELENTARIH";
            }
        }
        public string DilekceGidenSayisiErkek
        {
            get { return _dilekceGidenSayisiErkek; }
            set
            {
                _dilekceGidenSayisiErkek = value;
                _kolonAdi = "EDILEKCEGIDENSAYI";
            }
        }
        public System.Nullable<DateTime> DilekceGidenTarihiErkek
        {
            get { return _dilekceGidenTarihiErkek; }
            set
            {
                _dilekceGidenTarihiErkek = value;
                _kolonAdi = "EDILEKCEGIDENTARIH";
            }
        }
        public string AcikAdresErkek
        {
            get { return _acikAdresErkek; }
            set
            {
                _acikAdresErkek = value;
                _kolonAdi = "EACIKADRES";
            }
        }
        /// <summary>
        /// Contact fields. All of them are strings that start empty and are stored without any
        /// format check.
        /// </summary>
        public string EvTelefonuErkek
        {
            get { return _evTelefonuErkek; }
            set
            {
                _evTelefonuErkek = value;
                _kolonAdi = "EEVTEL";
            }
        }
        public string IsTelefonuErkek
        {
            get { return _isTelefonuErkek; }
            set
            {
                _isTelefonuErkek = value;
                _kolonAdi = "EISTEL";
            }
        }
        public string IsDahiliNoErkek
        {
            get { return _isDahiliNoErkek; }
            set
            {
                _isDahiliNoErkek = value;
                _kolonAdi = "EISTELDAHILINO";
            }
        }
        public string CepTelefonuErkek
        {
            get { return _cepTelefonuErkek; }
            set
            {
                _cepTelefonuErkek = value;
                _kolonAdi = "ECEPTEL";
            }
        }
        public string FaxErkek
        {
            get { return _faxErkek; }
            set
            {
                _faxErkek = value;
                _kolonAdi = "EFAKS";
            }
        }
        public string EPostaErkek
        {
            get { return _ePostaErkek; }
            set
            {
                _ePostaErkek = value;
                _kolonAdi = "EEPOSTA";
            }
        }
        public string WebAdresiErkek
        {
            get { return _webAdresiErkek; }
            set
            {
                _webAdresiErkek = value;
                _kolonAdi = "EWEBADRESI";
            }
        }

        //kız bilgileri
        public string SeriKadin
        {
            // First deferred bride setter. The pattern is the same as the groom block, but the
            // pending column name starts with K, so "KSERI" here.
            get { return _seriKadin; }
            set
            {
                _seriKadin = value;
                _kolonAdi = "KSERI";
            }
        }
        public string SeriNoKadin
        {
            get { return _seriNoKadin; }
            set
            {
                _seriNoKadin = value;
                _kolonAdi = "KSERINO";
            }
        }
        /// <summary>
        /// Bride identity number, with 0 meaning not given. It arms "KTCKIMLIK".
        /// </summary>
        public long TcKimlikNoKadin
        {
            get { return _tcKimlikNoKadin; }
            set
            {
                _tcKimlikNoKadin = value;
                _kolonAdi = "KTCKIMLIK";
            }
        }
        public string AdiKadin
        {
            get { return _adiKadin; }
            set
            {
                _adiKadin = value;
                _kolonAdi = "KADI";
            }
        }
        public string SoyadiKadin
        {
            get { return _soyadiKadin; }
            set
            {
                _soyadiKadin = value;
                _kolonAdi = "KSOYADI";
            }
        }
        public string BabaAdiKadin
        {
            get { return _babaAdiKadin; }
            set
            {
                _babaAdiKadin = value;
                _kolonAdi = "KBABAADI";
            }
        }
        public string AnaAdiKadin
        {
            get { return _anaAdiKadin; }
            set
            {
                _anaAdiKadin = value;
                // The pending key is written as "KANAADI " with a trailing space, and
                // SetDegisenler uses it exactly as written, so any lookup of this entry must use
                // the same string.
                _kolonAdi = "KANAADI ";
            }
        }
        public long KanGrubuKadin
        {
            get { return _kanGrubuKadin; }
            set
            {
                _kanGrubuKadin = value;
                _kolonAdi = "KKANGRUBU";
            }
        }
        public string DogumYeriKadin
        {
            get { return _dogumYeriKadin; }
            set
            {
                _dogumYeriKadin = value;
                _kolonAdi = "KDOGUMYERI";
            }
        }
        /// <summary>
        /// Nullable bride birth date. Unlike the groom block, the birth-date field comes before the
        /// birth-place code here, but each setter arms only its own column.
        /// </summary>
        public System.Nullable<DateTime> DogumTarihiKadin
        {
            get { return _dogumTarihiKadin; }
            set
            {
                _dogumTarihiKadin = value;
                _kolonAdi = "KDOGUMTARIHI";
            }
        }
        public long DogumYeriKoduKadin
        {
            get { return _dogumYeriKoduKadin; }
            set
            {
                _dogumYeriKoduKadin = value;
                _kolonAdi = "KDOGUMYERIKODU";
            }
        }
        public long MedeniHaliKadin
        {
            get { return _medeniHaliKadin; }
            set
            {
                _medeniHaliKadin = value;
                _kolonAdi = "KMEDENIHALI";
            }
        }
        public string MahalleKadin
        {
            get { return _mahalleKadin; }
            set
            {
                _mahalleKadin = value;
                _kolonAdi = "KMAHALE";
            }
        }
        public long NumIlIdKadin
        {
            get { return _numIlIdKadin; }
            set
            {
                _numIlIdKadin = value;
                _kolonAdi = "KNUMILID";
            }
        }
        public long NumIlceIdKadin
        {
            get { return _numIlceIdKadin; }
            set
            {
                _numIlceIdKadin = value;
                _kolonAdi = "KNUMILCEID";
            }
        }
        /// <summary>
        /// Registry province text for the bride, with column "KKAYITLIOLDUGUIL". Its backing field
        /// is named with the dotted İ, like the groom's.
        /// </summary>
        public string KayitliOlduguIlKadin
        {
            get { return _kayitliOlduguİlKadin; }
            set
            {
                _kayitliOlduguİlKadin = value;
                _kolonAdi = "KKAYITLIOLDUGUIL";
            }
        }
        public string KayitliOlduguIlceKadin
        {
            get { return _kayitliOlduguİlceKadin; }
            set
            {
                _kayitliOlduguİlceKadin = value;
                _kolonAdi = "KKAYITLIOLDUGUILCE";
            }
        }
        public string CiltNoKadin
        {
            get { return _ciltNoKadin; }
            set
            {
                _ciltNoKadin = value;
                _kolonAdi = "KCILTNO";
            }
        }
        public string AileSiraNoKadin
        {
            get { return _aileSiraNoKadin; }
            set
            {
                _aileSiraNoKadin = value;
                _kolonAdi = "KAILESIRANO";
            }
        }
        public string BireySiraNoKadin
        {
            get { return _bireySiraNoKadin; }
            set
            {
                _bireySiraNoKadin = value;
                _kolonAdi = "KSIRANO";
            }
        }
        public long VerildigiYerIdKadin
        {
            get { return _verildigiYerIdKadin; }
            set
            {
                _verildigiYerIdKadin = value;
                _kolonAdi = "KVERILDIGIYERID";
            }
        }
        public long VerildigiYerKoduKadin
        {
            get { return _verildigiYerKoduKadin; }
            set
            {
                _verildigiYerKoduKadin = value;
                _kolonAdi = "KVERILDIGIYERKODU";
            }
        }
        public string VerildigiYerKadin
        {
            get { return _verildigiYerKadin; }
            set
            {
                _verildigiYerKadin = value;
                _kolonAdi = "KVERILDIGIYER";
            }
        }
        public long VerilisNedeniKadin
        {
            get { return _verilisNedeniKadin; }
            set
            {
                _verilisNedeniKadin = value;
                _kolonAdi = "KVERILISNEDENIID";
            }
        }
        public string VerilisKayitNoKadin
        {
            get { return _verilisKayitNoKadin; }
            set
            {
                _verilisKayitNoKadin = value;
                _kolonAdi = "KVERKAYITNO";
            }
        }
        public System.Nullable<DateTime> VerilisKayitTarihiKadin
        {
            get { return _verilisKayitTarihiKadin; }
            set
            {
                _verilisKayitTarihiKadin = value;
                _kolonAdi = "KKAYITTARIHI";
            }
        }
        /// <summary>
        /// Bride age, stored as given and not derived from DogumTarihiKadin.
        /// </summary>
        public long YasiKadin
        {
            get { return _yasiKadin; }
            set
            {
                _yasiKadin = value;
                _kolonAdi = "KYASI";
            }
        }
        public long DiniKadin
        {
            get { return _diniKadin; }
            set
            {
                _diniKadin = value;
                _kolonAdi = "KDINI";
            }
        }
        /// <summary>
        /// Bride address ids. They are kept apart from the registry ids by the ADRES suffix.
        /// </summary>
        public long AdresNumIlIdKadin
        {
            get { return _adresNumIlIdKadin; }
            set
            {
                _adresNumIlIdKadin = value;
                _kolonAdi = "KNUMILIDADRES";
            }
        }
        public long AdresNumIlceIdKadin
        {
            get { return _adresNumIlceIdKadin; }
            set
            {
                _adresNumIlceIdKadin = value;
                _kolonAdi = "KNUMILCEIDADRES";
            }
        }
        public string AdresMahalleKoyKadin
        {
            get { return _adresMahalleKoyKadin; }
            set
            {
                _adresMahalleKoyKadin = value;
                _kolonAdi = "KADRESMAHKOY";
            }
        }
        public string AdresCaddeSokakKadin
        {
            get { return _adresCaddeSokakKadin; }
            set
            {
                _adresCaddeSokakKadin = value;
                _kolonAdi = "KADRESCADDESOK";
            }
        }
        public string AdresDiskapiNoKadin
        {
            get { return _adresDiskapiNoKadin; }
            set
            {
                _adresDiskapiNoKadin = value;
                _kolonAdi = "KADRESDISKAPINO";
            }
        }
        public string AdresIcKapiNoKadin
        {
            get { return _adresIcKapiNoKadin; }
            set
            {
                _adresIcKapiNoKadin = value;
                _kolonAdi = "KADRESICKAPINO";
            }
        }
        public string AdresSiteKadin
        {
            get { return _adresSiteKadin; }
            set
            {
                _adresSiteKadin = value;
                _kolonAdi = "KADRESSITE";
            }
        }
        public string AdresBlokKadin
        {
            get { return _adresBlokKadin; }
            set
            {
                _adresBlokKadin = value;
                _kolonAdi = "KADRESBLOK";
            }
        }
        public string VasiAdiSoyadiKadin
        {
            get { return _vasiAdiSoyadiKadin; }
            set
            {
                _vasiAdiSoyadiKadin = value;
                _kolonAdi = "KVASIADI";
            }
        }
        public long VatandaslikKadin
        {
            get { return _vatandaslikKadin; }
            set
            {
                _vatandaslikKadin = value;
                _kolonAdi = "KVATANDASLIK";
            }
        }
        public string MeslekKadinKadin
        {
            get { return _meslekKadinKadin; }
            set
            {
                _meslekKadinKadin = value;
                _kolonAdi = "KMESLEK";
            }
        }
        /// <summary>
        /// Bride nationality id. It is kept apart from the SbtKadinUyruk object.
        /// </summary>
        public long SbtUyrukIdKadin
        {
            get { return _sbtUyrukIdKadin; }
            set
            {
                _sbtUyrukIdKadin = value;
                _kolonAdi = "KSBTUYRUKID";
            }
        }
        public string PostaKoduKadin
        {
            get { return _postaKoduKadin; }
            set
            {
                _postaKoduKadin = value;
                _kolonAdi = "KPOSTAKODU";
            }
        }
        /// <summary>
        /// This setter arms "SOYADIISTEGI" without the K prefix that the other bride columns carry.
        /// The key is used exactly as written.
        /// </summary>
        public long SoyadiIstegiKadin
        {
            get { return _soyadiIstegiKadin; }
            set
            {
                _soyadiIstegiKadin = value;
                _kolonAdi = "SOYADIISTEGI";
            }
        }
        /// <summary>
        /// Arms "KADINKIZLIKSOYADI" rather than a K-prefixed form of the property name.
        /// </summary>
        public string OncekiSoyadiKadin
        {
            get { return _oncekiSoyadiKadin; }
            set
            {
                _oncekiSoyadiKadin = value;
                _kolonAdi = "KADINKIZLIKSOYADI";
            }
        }
        public string DilekceGelenSayisiKadin
        {
            get { return _dilekceGelenSayisiKadin; }
            set
            {
                _dilekceGelenSayisiKadin = value;
                _kolonAdi = "KDILEKCEGELENSAYI";
            }
        }
        public System.Nullable<DateTime> DilekceGelenTarihiKadin
        {
            get { return _dilekceGelenTarihiKadin; }
            set
            {
                _dilekceGelenTarihiKadin = value;
                _kolonAdi = "KDILEKCEGELENTARIH";
            }
        }
        public string DilekceGidenSayisiKadin
        {
            get { return _dilekceGidenSayisiKadin; }
            set
            {
                _dilekceGidenSayisiKadin = value;
                _kolonAdi = "KDILEKCEGIDENSAYI";
            }
        }
        public System.Nullable<DateTime> DilekceGidenTarihiKadin
        {
            get { return _dilekceGidenTarihiKadin; }
            set
            {
                _dilekceGidenTarihiKadin = value;
                _kolonAdi = "KDILEKCEGIDENTARIH";
            }
        }
        public string AcikAdresKadin
        {
            get { return _acikAdresKadin; }
            set
            {
                _acikAdresKadin = value;
                _kolonAdi = "KACIKADRES";
            }
        }
        /// <summary>
        /// Bride contact fields, stored without any format check like the groom's.
        /// </summary>
        public string EvTelefonuKadin
        {
            get { return _evTelefonuKadin; }
            set
            {
                _evTelefonuKadin = value;
                _kolonAdi = "KEVTEL";
            }
        }
        public string IsTelefonuKadin
        {
            get { return _isTelefonuKadin; }
            set
            {
                _isTelefonuKadin = value;
                _kolonAdi = "KISTEL";
            }
        }
        public string IsDahiliNoKadin
        {
            get { return _isDahiliNoKadin; }
            set
            {
                _isDahiliNoKadin = value;
                _kolonAdi = "KISTELDAHILINO";
            }
        }
        public string CepTelefonuKadin
        {
            get { return _cepTelefonuKadin; }
            set
            {
                _cepTelefonuKadin = value;
                _kolonAdi = "KCEPTEL";
            }
        }
        public string FaxKadin
        {
            get { return _faxKadin; }
            set
            {
                _faxKadin = value;
                _kolonAdi = "KFAKS";
            }
        }
        public string EPostaKadin
        {
            get { return _ePostaKadin; }
            set
            {
                _ePostaKadin = value;
                _kolonAdi = "KEPOSTA";
            }
        }
        public string WebAdresiKadin
        {
            get { return _webAdresiKadin; }
            set
            {
                _webAdresiKadin = value;
                _kolonAdi = "KWEBADRESI";
            }
        }

        //evlendirme tarihi
        public System.Nullable<DateTime> EvlendirmeTarihi
        {
            // Wedding date with column "EVLENMETARIH". The written form in EvlendirmeTarihiYaziyla
            // is a separate column and is not refreshed when this value changes.
            get { return _evlendirmeTarihi; }
            set
            {
                _evlendirmeTarihi = value;
                _kolonAdi = "EVLENMETARIH";
            }
        }
        /// <summary>
        /// Written-out wedding date. Whatever text the caller passes is stored as given.
        /// </summary>
        public string EvlendirmeTarihiYaziyla
        {
            get { return _evlendirmeTarihiYaziyla; }
            set
            {
                _evlendirmeTarihiYaziyla = value;
                _kolonAdi = "EVLENMETARIHYAZI";
            }
        }
        /// <summary>
        /// Numeric place type with column "YERTURU". The code puts no range on the number.
        /// </summary>
        public long YerTuru
        {
            get { return _yerTuru; }
            set
            {
                _yerTuru = value;
                _kolonAdi = "YERTURU";
            }
        }
        public string EvlilikCuzdanNo
        {
            get { return _evlilikCuzdanNo; }
            set
            {
                _evlilikCuzdanNo = value;
                _kolonAdi = "EVLILIKCUZDANNO";
            }
        }
        /// <summary>
        /// Numeric marriage type. Like the other long codes, 0 is its untouched default.
        /// </summary>
        public long EvlilikTuru
        {
            get { return _evlilikTuru; }
            set
            {
                _evlilikTuru = value;
                _kolonAdi = "EVLILIKTURU";
            }
        }
        public string OzelKutukSiraNo
        {
            get { return _ozelKutukSiraNo; }
            set
            {
                _ozelKutukSiraNo = value;
                _kolonAdi = "OZELKUTUKSIRANO";
            }
        }

        //mahkeme karar bilgileri
        public string MahkemeIlAdi
        {
            // Court province name. It is text, not an id, unlike the numeric province fields
            // above.
            get { return _mahkemeIlAdi; }
            set
            {
                _mahkemeIlAdi = value;
                _kolonAdi = "MAHKEMEIL";
            }
        }
        public string MahkemeAdi
        {
            get { return _mahkemeAdi; }
            set
            {
                _mahkemeAdi = value;
                _kolonAdi = "MAHKEMEADI";
            }
        }
        public string MahkemeIlceAdi
        {
            get { return _mahkemeIlceAdi; }
            set
            {
                _mahkemeIlceAdi = value;
                _kolonAdi = "MAHKEMEILCE";
            }
        }
        /// <summary>
        /// Case and decision numbers are strings, so leading zeros or separators are kept exactly
        /// as given.
        /// </summary>
        public string MahkemeEsas
        {
            get { return _mahkemeEsas; }
            set
            {
                _mahkemeEsas = value;
                _kolonAdi = "MAHKEMEESAS";
            }
        }
        public string MahkemeKarar
        {
            get { return _mahkemeKarar; }
            set
            {
                _mahkemeKarar = value;
                _kolonAdi = "MAHKEMEKARAR";
            }
        }
        public string MahkemeNo
        {
            get { return _mahkemeNo; }
            set
            {
                _mahkemeNo = value;
                _kolonAdi = "MAHKEMENO";
            }
        }
        public long MahkemeTuru
        {
            get { return _mahkemeTuru; }
            set
            {
                _mahkemeTuru = value;
                _kolonAdi = "MAHKEMETURU";
            }
        }
        /// <summary>
        /// Nullable court date with column "MAHKEMETARIH".
        /// </summary>
        public System.Nullable<DateTime> MahkemeTarihi
        {
            get { return _mahkemeTarihi; }
            set
            {
                _mahkemeTarihi = value;
                _kolonAdi = "MAHKEMETARIH";
            }
        }
        /// <summary>
        /// Property name MahkemeVgf, backing field _mahkemeVGF. The column is "MAHKEMEVGF".
        /// </summary>
        public long MahkemeVgf
        {
            get { return _mahkemeVGF; }
            set
            {
                _mahkemeVGF = value;
                _kolonAdi = "MAHKEMEVGF";
            }
        }

        //personel bilgileri
        public string Dusunceler
        {
            // Free-text remarks, stored as given with column "DUSUNCELER".
            get { return _dusunceler; }
            set
            {
                _dusunceler = value;
                _kolonAdi = "DUSUNCELER";
            }
        }
        public string MemurAdi
        {
            get { return _memurAdi; }
            set
            {
                _memurAdi = value;
                _kolonAdi = "MEMURADI";
            }
        }
        /// <summary>
        /// Staff registry id of the person who prepared the record, with column "BVKSICILIDDUZ".
        /// </summary>
        public long BvkSicilIdDuzenleyen
        {
            get { return _bvkSicilIdDuzenleyen; }
            set
            {
                _bvkSicilIdDuzenleyen = value;
                _kolonAdi = "BVKSICILIDDUZ";
            }
        }
        /// <summary>
        /// The approver's registry id arms "BVKSICILIDDUZONAY".
        /// </summary>
        public long BvkSicilIdOnaylayan
        {
            get { return _bvkSicilIdOnaylayan; }
            set
            {
                _bvkSicilIdOnaylayan = value;
                _kolonAdi = "BVKSICILIDDUZONAY";
            }
        }
        /// <summary>
        /// The approver's name arms "BVKSICILIDONAY". The name is stored under that key exactly as
        /// written.
        /// </summary>
        public string OnaylayanAdi
        {
            get { return _onaylayanAdi; }
            set
            {
                _onaylayanAdi = value;
                _kolonAdi = "BVKSICILIDONAY";
            }
        }

        //ortak adresi
        public long MalRejimi
        {
            // Numeric property regime code with column "MALREJIMI".
            get { return _malRejimi; }
            set
            {
                _malRejimi = value;
                _kolonAdi = "MALREJIMI";
            }
        }
        /// <summary>
        /// The property names start with Mustere, but the columns are MUSTEREKNUMILID and
        /// MUSTEREKNUMILCEID.
        /// </summary>
        public long MustereNumIlId
        {
            get { return _mustereNumIlId; }
            set
            {
                _mustereNumIlId = value;
                _kolonAdi = "MUSTEREKNUMILID";
            }
        }
        public long MustereNumIlceId
        {
            get { return _mustereNumIlceId; }
            set
            {
                _mustereNumIlceId = value;
                _kolonAdi = "MUSTEREKNUMILCEID";
            }
        }
        public string MusterekMahaleKoy
        {
            get { return _musterekMahaleKoy; }
            set
            {
                _musterekMahaleKoy = value;
                _kolonAdi = "MUSTEREKMAHKOY";
            }
        }
        public string MusterekCaddeSokak
        {
            get { return _musterekCaddeSokak; }
            set
            {
                _musterekCaddeSokak = value;
                _kolonAdi = "MUSTEREKCADDESOK";
            }
        }
        public string MusterekDiskapiNo
        {
            get { return _musterekDiskapiNo; }
            set
            {
                _musterekDiskapiNo = value;
                _kolonAdi = "MUSTEREKDISKAPINO";
            }
        }
        public string MusterekIckapiNo
        {
            get { return _musterekIckapiNo; }
            set
            {
                _musterekIckapiNo = value;
                _kolonAdi = "MUSTEREKICKAPINO";
            }
        }
        public string MusterekSite
        {
            get { return _musterekSite; }
            set
            {
                _musterekSite = value;
                _kolonAdi = "MUSTEREKSITE";
            }
        }
        public string MusterekBlok
        {
            get { return _musterekBlok; }
            set
            {
                _musterekBlok = value;
                _kolonAdi = "MUSTEREKBLOK";
            }
        }
        /// <summary>
        /// Nullable date the joint residence began.
        /// </summary>
        public System.Nullable<DateTime> MusterekIkametTarihi
        {
            get { return _musterekIkametTarihi; }
            set
            {
                _musterekIkametTarihi = value;
                _kolonAdi = "MUSTEREKIKAMETTARIH";
            }
        }
        public string MusterekPostaKodu
        {
            get { return _musterekPostaKodu; }
            set
            {
                _musterekPostaKodu = value;
                _kolonAdi = "MUSTEREKPOSTAKOD";
            }
        }
        /// <summary>
        /// Free-form joint address text. It sits alongside the structured address fields, and no
        /// code keeps the two in step.
        /// </summary>
        public string MusterekAcikAdres
        {
            get { return _musterekAcikAdres; }
            set
            {
                _musterekAcikAdres = value;
                _kolonAdi = "MUSTEREKACIKADRES";
            }
        }

        //evlenme esleri
        public string ErkeginOncekiEsi
        {
            // Groom's previous spouse. Its column is "ERKEGINONCEKIESI".
            get { return _erkeginOncekiEsi; }
            set
            {
                _erkeginOncekiEsi = value;
                _kolonAdi = "ERKEGINONCEKIESI";
            }
        }
        /// <summary>
        /// Witness identity numbers are longs, with 0 meaning not given. The witness names are
        /// separate string columns.
        /// </summary>
        public long ErkekSahitTcKimlikNo
        {
            get { return _erkekSahitTcKimlikNo; }
            set
            {
                _erkekSahitTcKimlikNo = value;
                _kolonAdi = "ERKEKSAHITTCKIMLIK";
            }
        }
        public string ErkekSahit
        {
            get { return _erkekSahit; }
            set
            {
                _erkekSahit = value;
                _kolonAdi = "ERKEKSAHIT";
            }
        }
        public string KadininOncekiEsi
        {
            get { return _kadininOncekiEsi; }
            set
            {
                _kadininOncekiEsi = value;
                _kolonAdi = "KADININONCEKIESI";
            }
        }
        /// <summary>
        /// Registration date with column "TESCILTARIH".
        /// </summary>
        public System.Nullable<DateTime> TescilTarihi
        {
            get { return _tescilTarihi; }
            set
            {
                _tescilTarihi = value;
                _kolonAdi = "TESCILTARIH";
            }
        }
        /// <summary>
        /// Bride's divorce date. It is a different column from the generic BosanmaTarihi below.
        /// </summary>
        public System.Nullable<DateTime> KadininBosanmaTarihi
        {
            get { return _kadininBosanmaTarihi; }
            set
            {
                _kadininBosanmaTarihi = value;
                _kolonAdi = "KADINBOSANMATARIH";
            }
        }
        public long KadinSahitTcKimlikNo
        {
            get { return _kadinSahitTcKimlikNo; }
            set
            {
                _kadinSahitTcKimlikNo = value;
                _kolonAdi = "KADINSAHITTCKIMLIK";
            }
        }
        /// <summary>
        /// Arms "KADINISAHIT" for the bride's witness name.
        /// </summary>
        public string KadinSahit
        {
            get { return _kadinSahit; }
            set
            {
                _kadinSahit = value;
                _kolonAdi = "KADINISAHIT";
            }
        }
        /// <summary>
        /// Numeric code with column "EVLENDIRMEIZIN". The code puts no range on the number.
        /// </summary>
        public long EvlendirmeIzinBelgesi
        {
            get { return _evlendirmeIzinBelgesi; }
            set
            {
                _evlendirmeIzinBelgesi = value;
                _kolonAdi = "EVLENDIRMEIZIN";
            }
        }
        /// <summary>
        /// Free-text gender with column "CINSIYET". It is stored as given, with no fixed set of
        /// values.
        /// </summary>
        public string Cinsiyet
        {
            get { return _cinsiyet; }
            set
            {
                _cinsiyet = value;
                _kolonAdi = "CINSIYET";
            }
        }
        public long EvlendirmeSaglikOcagiId
        {
            get { return _evlendirmeSaglikOcagiId; }
            set
            {
                _evlendirmeSaglikOcagiId = value;
                _kolonAdi = "EVLENDIRMESAGLIKOCAKID";
            }
        }
        /// <summary>
        /// Divorce status kept as a long rather than a bool, so any number can be stored.
        /// </summary>
        public long Bosandimi
        {
            get { return _bosandimi; }
            set
            {
                _bosandimi = value;
                _kolonAdi = "BOSANDIMI";
            }
        }
        public string BosanmaKararNo
        {
            get { return _bosanmaKararNo; }
            set
            {
                _bosanmaKararNo = value;
                _kolonAdi = "BOSANMAKARARNO";
            }
        }
        public long KadinDogumYaptimi
        {
            get { return _kadinDogumYaptimi; }
            set
            {
                _kadinDogumYaptimi = value;
                _kolonAdi = "KADINDOGUMYAPTIMI";
            }
        }
        /// <summary>
        /// Generic divorce date with column "BOSANMATARIHI". It is independent of
        /// KadininBosanmaTarihi.
        /// </summary>
        public System.Nullable<DateTime> BosanmaTarihi
        {
            get { return _bosanmaTarihi; }
            set
            {
                _bosanmaTarihi = value;
                _kolonAdi = "BOSANMATARIHI";
            }
        }
        public long EhliyetBelgesiIstek
        {
            get { return _ehliyetBelgesiIstek; }
            set
            {
                _ehliyetBelgesiIstek = value;
                _kolonAdi = "EHLIYETBELGESIISTEK";
            }
        }
        /// <summary>
        /// The column it arms is "EVLENMEIZINBELGESIGETIREN", which differs from the property name.
        /// </summary>
        public long EvlenmeIzinBelgesiIstegi
        {
            get { return _evlenmeIzinBelgesiIstegi; }
            set
            {
                _evlenmeIzinBelgesiIstegi = value;
                _kolonAdi = "EVLENMEIZINBELGESIGETIREN";
            }
        }
        /// <summary>
        /// Receipt series, number and date, each with its own column.
        /// </summary>
        public string MakbuzSeriNo
        {
            get { return _makbuzSeriNo; }
            set
            {
                _makbuzSeriNo = value;
                _kolonAdi = "MAKBUZSERINO";
            }
        }
        public string MakbuzNo
        {
            get { return _makbuzNo; }
            set
            {
                _makbuzNo = value;
                _kolonAdi = "MAKBUZNO";
            }
        }
        public System.Nullable<DateTime> MakbuzTarihi
        {
            get { return _makbuzTarihi; }
            set
            {
                _makbuzTarihi = value;
                _kolonAdi = "MAKBUZTARIHI";
            }
        }
        /// <summary>
        /// Audit ids and dates go through the same deferred setter path, so none of them reach SQL
        /// without a SetDegisenler call.
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public System.Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public System.Nullable<DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        /// <summary>
        /// Numeric link with column "LINKID".
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// Numeric code with column "EVLENMEYASALTEMSILIZNI". It is the last deferred setter before
        /// the untracked read-only section.
        /// </summary>
        public long EvlenmeYasalTemsilciIzni
        {
            get { return _evlenmeYasalTemsilciIzni; }
            set
            {
                _evlenmeYasalTemsilciIzni = value;
                _kolonAdi = "EVLENMEYASALTEMSILIZNI";
            }
        }
        #endregion

        #region Okumalı Prooperly
        /*Evlendirme bilgileri*/
        public bool IptalEdildimi
        {
            // Plain flag with no column name, so it never enters the change dictionary.
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// Sequence number kept only on the bean. It is not tracked and is unrelated to
        /// DefterSiraNo, which writes "SIRANO   ".
        /// </summary>
        string _siraNo = "";
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        #endregion

        #region Text Prooperly
        /// <summary>
        /// Property wrappers over the public sbt fields. Replacing the object here is the same as
        /// assigning the field, and neither path is tracked.
        /// </summary>
        public UyrukType SbtKadinUyruk
        {
            get { return sbtKadinUyruk; }
            set { sbtKadinUyruk = value; }
        }
        public UyrukType SbtErkekUyruk
        {
            get { return sbtErkekUyruk; }
            set { sbtErkekUyruk = value; }
        }

        /// <summary>
        /// Drops every tracked change. Call it after a statement has been built, so the next
        /// GetInsert or GetUpdate starts from an empty set.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the field of the same name, so this overload never reads or resets
        /// the pending column name.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // Acts only on a column that is already tracked, and keeps it while swapping its value
            // for null. For example, with "EADI" mapped to "Ali", calling this with "EADI" leaves
            // "EADI" mapped to null, so the column stays in later SQL. An untracked name is
            // ignored.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Commits the pending column from the last deferred setter with the value in param.
        /// Calling it with no pending name, for example twice in a row, adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Any previous value for the column is removed first, which prevents Dictionary.Add
            // from throwing on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty pending name means no setter armed a column, so nothing is added.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);

            // Clearing the name makes each setter good for one SetDegisenler call only. A second
            // call without a new setter does nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds an UPDATE from the tracked changes. The SET part comes from SqlVtIslem.GetUpdate,
        /// and the row comes from the current _id.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            // Only the table name and the key condition are added here. For example, with _id of
            // 42 and SqlVtIslem returning the fragment F, the result is "Update EVLENDIRME SET F
            // Where ID = " followed by the output of ObjeDonustur.KentLong for 42.
            sonuc = "Update EVLENDIRME SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }

        /// <summary>
        /// Builds an INSERT from the tracked changes. Everything after the table name comes from
        /// SqlVtIslem.GetInsert.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            // The column and value text that follows the table name is whatever
            // SqlVtIslem.GetInsert returns, so the inserted columns are exactly the keys present
            // in the dictionary.
            sonuc = "Insert INTO EVLENDIRME " + sonuc;
            return sonuc;

        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the current change set without clearing it or storing
        /// it in Log. It can therefore be called before or after GetInsert or GetUpdate on the same
        /// changes.
        /// </summary>
        public string GetLog()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
        #endregion
    }
}
