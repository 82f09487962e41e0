/*
 * Holds one RHARACUYGUNLUK row in memory and builds SQL text that writes only the columns a caller
 * has marked as changed. Each tracked property setter stores its value and stages its column name
 * in one shared field. A following SetDegisenler call records the passed value under that name in
 * the change dictionary and clears the staged name, so setter and SetDegisenler must be called as
 * a pair, in that order. GetUpdate and GetInsert pass the dictionary to SqlVtIslem and wrap the
 * returned fragment with the table name, plus the Id for updates. GetLog passes the dictionary on
 * unchanged.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.Vt;
using Kent.Common;
using Numarataj.Lib.CLib;

namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>
    /// Marked Serializable, so every field below travels with a serialized instance, including the
    /// change dictionary and any staged column name.
    /// </summary>
    [Serializable]
    public class RhAracUygunlukCL
    {
        #region attribute's

        /// <summary>
        /// These status flags and the two message strings below are held for callers. Apart from
        /// the constructor resetting the flags, nothing in this class reads or sets them.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Holds the column name staged by the most recent tracked setter. SetDegisenler consumes
        /// it and resets it to empty, and an empty value means nothing is pending.
        /// </summary>
        string _kolonAdi = "";

        /// <summary>
        /// Table name used by GetUpdate and GetInsert. TabloAdi exposes it read-only, so it is the
        /// same for every instance.
        /// </summary>
        string _tabloAdi = "RHARACUYGUNLUK";

        /// <summary>
        /// Changed columns keyed by column name. Each entry holds the value passed to
        /// SetDegisenler, which need not be the property's current value. The default comparer is
        /// case-sensitive, so keys must match the staged names exactly.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Row key. GetUpdate reads this field directly for its WHERE clause, whether or not ID was
        /// also recorded as a change.
        /// </summary>
        long _id = 0;
        long _yili = 0;
        long _kodu = 0;
        DateTime? _verilisTarihi = null;
        string _adi = "";
        long _rhVerilisNedeniID = 0;
        long _bvkSicilId = 0;
        /// <summary>
        /// Created up front, so SicilBilgisi is non-null on a new instance. The other related
        /// objects below stay null until assigned.
        /// </summary>
        BvkSicilCL sicilBilgisi = new BvkSicilCL();
        string _ikametgahAdresi = "";
        long _numMahalleID = 0;
        long _numCsbmID = 0;
        long _numBinaID = 0;
        long _numBagimsizBolumID = 0;
        /// <summary>
        /// Address unit object, null until assigned. It is held apart from the tracked
        /// NumBagimsizBolumId column and never reaches the SQL.
        /// </summary>
        NumBagimsizBolumCL bagimsizBolumBilgisi;
        string _acikAdres = "";
        decimal _alani = 0;
        string _parsel = "";
        string _ada = "";
        string _pafta = "";
        string _blok = "";
        string _evTelefonu = "";
        string _isTelefonu = "";
        string _faxs = "";
        string _ePosta = "";
        string _gsmTelefon = "";
        string _webAdresi = "";
        string _gidecegiGuzergah = "";
        string _plakasi = "";
        string _markasi = "";
        string _modeli = "";
        string _aracTuru = "";
        string _modelYili = "";
        int _yolcuKapasitesi = 0;
        DateTime? _gecerlilikTarihi = null;
        /// <summary>
        /// Each staff id below has a tracked column. Its paired BvkSicilCL object has none and is
        /// only held in memory.
        /// </summary>
        long _bvkSicilIDIlgiliMemur = 0;
        BvkSicilCL sicilIlgiliMemurBilgisi;
        long _bvkSicilIDDaireMemur = 0;
        BvkSicilCL sicilDaireMemurBilgisi;
        long _bvkSicilIDDuzenleyenMemur = 0;
        BvkSicilCL sicilDuzenleyenMemurBilgisi;
        long _bvkSicilIDOnaylayanMemur = 0;
        BvkSicilCL sicilOnaylayanMemurBilgisi;
        long _ruhsatIptal = 0;
        string _iptalNedeni = "";
        DateTime? _dilekceTarihi = null;
        DateTime? _kararTarihi = null;
        string _kararNo = "";
        DateTime? _encumenTarihi = null;
        string _encumenNo = "";
        string _karar1 = "";
        string _karar2 = "";
        string _aciklama = "";
        string _genelAciklama = "";
        /// <summary>
        /// Lock state: the user id, the flag and the time have tracked columns. The user name is
        /// memory-only because its setter stages no column.
        /// </summary>
        long _kilitleyenKullaniciID = 0;
        string _kilitleyenKullaniciAdi = "";
        long _kilit = 0;
        DateTime? _kilitlemeTarihi = null;
        TntRhVerilisNedenCL _veilisNedeniBilgisi;
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        long _linkId = 0;

        #endregion

        #region construction's
        /// <summary>
        /// Resets the flags and empties the change dictionary. A new instance therefore has nothing
        /// to write until setter and SetDegisenler pairs record columns.
        /// </summary>
        public RhAracUygunlukCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;

            SetDegisenlerBosalt();
        }
        #endregion

        #region get set's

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
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Exposes the live dictionary itself, so replacing it changes what GetUpdate, GetInsert
        /// and GetLog read. Every change method here assumes it is not null.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Like every tracked setter below, this stores the value and stages its column name, and
        /// nothing is recorded until SetDegisenler runs. A second tracked setter before that call
        /// overwrites the staged name: setting Yili, then Kodu, then calling SetDegisenler(7)
        /// records only KODU = 7.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }

        public long Yili
        {
            get
            {
                return _yili;
            }
            set
            {
                _yili = value;
                _kolonAdi = "YILI";
            }
        }

        public long Kodu
        {
            get
            {
                return _kodu;
            }
            set
            {
                _kodu = value;
                _kolonAdi = "KODU";
            }
        }

        /// <summary>
        /// Staged names do not always echo the property name. This one is VERILISTARIH,
        /// IkametgahAdresi uses IKAMETADRES and NumMahalleId uses MAHALEID, so check the string
        /// before relying on a key.
        /// </summary>
        public DateTime? VerilisTarihi
        {
            get
            {
                return _verilisTarihi;
            }
            set
            {
                _verilisTarihi = value;
                _kolonAdi = "VERILISTARIH";
            }
        }

        public string Adi
        {
            get
            {
                return _adi;
            }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }

        public long RhVerilisNedeniId
        {
            get
            {
                return _rhVerilisNedeniID;
            }
            set
            {
                _rhVerilisNedeniID = value;
                _kolonAdi = "RHVERILISNEDENID";
            }
        }

        public long BvkSicilId
        {
            get
            {
                return _bvkSicilId;
            }
            set
            {
                _bvkSicilId = value;
                _kolonAdi = "BVKSICILID";
            }
        }

        public string IkametgahAdresi
        {
            get
            {
                return _ikametgahAdresi;
            }
            set
            {
                _ikametgahAdresi = value;
                _kolonAdi = "IKAMETADRES";
            }
        }

        public long NumMahalleId
        {
            get
            {
                return _numMahalleID;
            }
            set
            {
                _numMahalleID = value;
                _kolonAdi = "MAHALEID";
            }
        }

        /// <summary>
        /// The three address ids here stage CSBMID, BINAID and BAGIMSIZBOLUMID, without the NUM
        /// prefix of the property names.
        /// </summary>
        public long NumCsbmId
        {
            get
            {
                return _numCsbmID;
            }
            set
            {
                _numCsbmID = value;
                _kolonAdi = "CSBMID";
            }
        }

        public long NumBinaId
        {
            get
            {
                return _numBinaID;
            }
            set
            {
                _numBinaID = value;
                _kolonAdi = "BINAID";
            }
        }

        public long NumBagimsizBolumId
        {
            get
            {
                return _numBagimsizBolumID;
            }
            set
            {
                _numBagimsizBolumID = value;
                _kolonAdi = "BAGIMSIZBOLUMID";
            }
        }

        public string AcikAdres
        {
            get
            {
                return _acikAdres;
            }
            set
            {
                _acikAdres = value;
                _kolonAdi = "ACIKADRES";
            }
        }

        public decimal Alani
        {
            get
            {
                return _alani;
            }
            set
            {
                _alani = value;
                _kolonAdi = "ALANI";
            }
        }

        public string Parsel
        {
            get
            {
                return _parsel;
            }
            set
            {
                _parsel = value;
                _kolonAdi = "PARSEL";
            }
        }

        public string Ada
        {
            get
            {
                return _ada;
            }
            set
            {
                _ada = value;
                _kolonAdi = "ADA";
            }
        }

        public string Pafta
        {
            get
            {
                return _pafta;
            }
            set
            {
                _pafta = value;
                _kolonAdi = "PAFTA";
            }
        }

        public string Blok
        {
            get
            {
                return _blok;
            }
            set
            {
                _blok = value;
                _kolonAdi = "BLOK";
            }
        }

        public string EvTelefonu
        {
            get
            {
                return _evTelefonu;
            }
            set
            {
                _evTelefonu = value;
                _kolonAdi = "EVTEL";
            }
        }

        public string IsTelefonu
        {
            get
            {
                return _isTelefonu;
            }
            set
            {
                _isTelefonu = value;
                _kolonAdi = "ISTEL";
            }
        }

        /// <summary>
        /// Property and column spellings differ here: Faxs stages FAKS.
        /// </summary>
        public string Faxs
        {
            get
            {
                return _faxs;
            }
            set
            {
                _faxs = value;
                _kolonAdi = "FAKS";
            }
        }

        public string EPosta
        {
            get
            {
                return _ePosta;
            }
            set
            {
                _ePosta = value;
                _kolonAdi = "EPOSTA";
            }
        }

        public string GsmTelefon
        {
            get
            {
                return _gsmTelefon;
            }
            set
            {
                _gsmTelefon = value;
                _kolonAdi = "GSM";
            }
        }

        public string WebAdresi
        {
            get
            {
                return _webAdresi;
            }
            set
            {
                _webAdresi = value;
                _kolonAdi = "WEB";
            }
        }

        /// <summary>
        /// GidecegiGuzergah stages the shorter name GUZERGAH.
        /// </summary>
        public string GidecegiGuzergah
        {
            get
            {
                return _gidecegiGuzergah;
            }
            set
            {
                _gidecegiGuzergah = value;
                _kolonAdi = "GUZERGAH";
            }
        }

        public string Plakasi
        {
            get
            {
                return _plakasi;
            }
            set
            {
                _plakasi = value;
                _kolonAdi = "PLAKASI";
            }
        }

        public string Markasi
        {
            get
            {
                return _markasi;
            }
            set
            {
                _markasi = value;
                _kolonAdi = "MARKASI";
            }
        }

        public string Modeli
        {
            get
            {
                return _modeli;
            }
            set
            {
                _modeli = value;
                _kolonAdi = "MODELI";
            }
        }

        public string AracTuru
        {
            get
            {
                return _aracTuru;
            }
            set
            {
                _aracTuru = value;
                _kolonAdi = "ARACTURU";
            }
        }

        public string ModelYili
        {
            get
            {
                return _modelYili;
            }
            set
            {
                _modelYili = value;
                _kolonAdi = "MODELYILI";
            }
        }

        /// <summary>
        /// The dictionary keeps whatever object is passed to SetDegisenler. Passing YolcuKapasitesi
        /// itself therefore stores a boxed int.
        /// </summary>
        public int YolcuKapasitesi
        {
            get
            {
                return _yolcuKapasitesi;
            }
            set
            {
                _yolcuKapasitesi = value;
                _kolonAdi = "YOLCUKAPASITE";
            }
        }

        public DateTime? GecerlilikTarihi
        {
            get
            {
                return _gecerlilikTarihi;
            }
            set
            {
                _gecerlilikTarihi = value;
                _kolonAdi = "GECERLILIKTARIHI";
            }
        }

        public long BvkSicilIdIlgiliMemur
        {
            get
            {
                return _bvkSicilIDIlgiliMemur;
            }
            set
            {
                _bvkSicilIDIlgiliMemur = value;
                _kolonAdi = "BVKSICILIDILGILIMEMUR";
            }
        }

        public long BvkSicilIdDaireMemur
        {
            get
            {
                return _bvkSicilIDDaireMemur;
            }
            set
            {
                _bvkSicilIDDaireMemur = value;
                _kolonAdi = "BVKSICILIDDAIREMEMUR";
            }
        }

        public long BvkSicilIdDuzenleyenMemur
        {
            get
            {
                return _bvkSicilIDDuzenleyenMemur;
            }
            set
            {
                _bvkSicilIDDuzenleyenMemur = value;
                _kolonAdi = "BVKSICILIDDUZENLEYENMEMUR";
            }
        }

        public long BvkSicilIdOnaylayanMemur
        {
            get
            {
                return _bvkSicilIDOnaylayanMemur;
            }
            set
            {
                _bvkSicilIDOnaylayanMemur = value;
                _kolonAdi = "BVKSICILIDONAYLAYANMEMUR";
            }
        }

        /// <summary>
        /// RuhsatIptal is a numeric column staged as RUHSATIPTAL. This class does not link it to
        /// the IptalEdildimi flag, which is never written to the table.
        /// </summary>
        public long RuhsatIptal
        {
            get
            {
                return _ruhsatIptal;
            }
            set
            {
                _ruhsatIptal = value;
                _kolonAdi = "RUHSATIPTAL";
            }
        }

        public string IptalNedeni
        {
            get
            {
                return _iptalNedeni;
            }
            set
            {
                _iptalNedeni = value;
                _kolonAdi = "IPTALNEDENI";
            }
        }

        public DateTime? DilekceTarihi
        {
            get
            {
                return _dilekceTarihi;
            }
            set
            {
                _dilekceTarihi = value;
                _kolonAdi = "DILEKCETARIHI";
            }
        }

        public DateTime? KararTarihi
        {
            get
            {
                return _kararTarihi;
            }
            set
            {
                _kararTarihi = value;
                _kolonAdi = "KARARTARIHI";
            }
        }

        public string KararNo
        {
            get
            {
                return _kararNo;
            }
            set
            {
                _kararNo = value;
                _kolonAdi = "KARARNO";
            }
        }

        public DateTime? EncumenTarihi
        {
            get
            {
                return _encumenTarihi;
            }
            set
            {
                _encumenTarihi = value;
                _kolonAdi = "ENCUMENTARIHI";
            }
        }

        public string EncumenNo
        {
            get
            {
                return _encumenNo;
            }
            set
            {
                _encumenNo = value;
                _kolonAdi = "ENCUMENNO";
            }
        }

        public string Karar1
        {
            get
            {
                return _karar1;
            }
            set
            {
                _karar1 = value;
                _kolonAdi = "KARAR1";
            }
        }

        public string Karar2
        {
            get
            {
                return _karar2;
            }
            set
            {
                _karar2 = value;
                _kolonAdi = "KARAR2";
            }
        }

        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
            }
        }

        public string GenelAciklama
        {
            get
            {
                return _genelAciklama;
            }
            set
            {
                _genelAciklama = value;
                _kolonAdi = "GENELACIKLAMA";
            }
        }

        /// <summary>
        /// Stages KILITKULLANICIID, not a name matching the property.
        /// </summary>
        public long KilitleyenKullaniciId
        {
            get
            {
                return _kilitleyenKullaniciID;
            }
            set
            {
                _kilitleyenKullaniciID = value;
                _kolonAdi = "KILITKULLANICIID";
            }
        }

        public long Kilit
        {
            get
            {
                return _kilit;
            }
            set
            {
                _kilit = value;
                _kolonAdi = "KILIT";
            }
        }

        public DateTime? KilitlemeTarihi
        {
            get
            {
                return _kilitlemeTarihi;
            }
            set
            {
                _kilitlemeTarihi = value;
                _kolonAdi = "KILITTARIH";
            }
        }

        /// <summary>
        /// The setters from here through VeilisNedeniBilgisi stage no column. Calling one between a
        /// tracked setter and SetDegisenler leaves the earlier staged name in place.
        /// </summary>
        public BvkSicilCL SicilBilgisi
        {
            get
            {
                return sicilBilgisi;
            }
            set
            {
                sicilBilgisi = value;
            }
        }

        public NumBagimsizBolumCL BagimsizBolumBilgisi
        {
            get
            {
                return bagimsizBolumBilgisi;
            }
            set
            {
                bagimsizBolumBilgisi = value;
            }
        }

        public BvkSicilCL SicilIlgiliMemurBilgisi
        {
            get
            {
                return sicilIlgiliMemurBilgisi;
            }
            set
            {
                sicilIlgiliMemurBilgisi = value;
            }
        }

        public BvkSicilCL SicilDaireMemurBilgisi
        {
            get
            {
                return sicilDaireMemurBilgisi;
            }
            set
            {
                sicilDaireMemurBilgisi = value;
            }
        }

        public BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get
            {
                return sicilDuzenleyenMemurBilgisi;
            }
            set
            {
                sicilDuzenleyenMemurBilgisi = value;
            }
        }

        public BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get
            {
                return sicilOnaylayanMemurBilgisi;
            }
            set
            {
                sicilOnaylayanMemurBilgisi = value;
            }
        }

        /// <summary>
        /// Kept only in memory. The lock's user id is what reaches the table, through
        /// KILITKULLANICIID.
        /// </summary>
        public string KilitleyenKullaniciAdi
        {
            get
            {
                return _kilitleyenKullaniciAdi;
            }
            set
            {
                _kilitleyenKullaniciAdi = value;
            }
        }

        public TntRhVerilisNedenCL VeilisNedeniBilgisi
        {
            get
            {
                return _veilisNedeniBilgisi;
            }
            set
            {
                _veilisNedeniBilgisi = value;
            }
        }

        /// <summary>
        /// Audit columns. This class never fills them itself, so they reach the SQL only when a
        /// caller sets and records them.
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        public DateTime? IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }

        public DateTime? SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }

        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        #endregion

        #region fonksiyon's

        /// <summary>
        /// Empties the change dictionary. Calling it after a write keeps the next GetUpdate or
        /// GetInsert from repeating columns already sent.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but sets its value to null, so the key still reaches the SQL
        /// builders; a name never recorded stays absent. The parameter hides the field of the same
        /// name, so the staged name is untouched.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();

            // The lookup uses the name as passed, and keys are case-sensitive, so "plakasi" does
            // not match a recorded "PLAKASI".
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records param under the staged column name, then clears that name. Example: Plakasi = p
        /// followed by SetDegisenler(p) stores PLAKASI with p. A second SetDegisenler(q) right
        /// after finds the name empty and records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            // Removing first lets Add succeed when the column was already recorded. The latest
            // value replaces the earlier one instead of Add throwing on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty name means no tracked setter ran since the last call, so there is no column
            // to record.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing forces each later SetDegisenler to follow its own setter.
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds an UPDATE for the recorded columns. SqlVtIslem supplies the SET list and the Id
        /// field picks the row.
        /// </summary>
        public String GetUpdate()
        {
            string ret;
            ret = SqlVtIslem.GetUpdate(_degisenObje);

            // The result reads "Update RHARACUYGUNLUK SET <fragment> Where ID = <Id as returned by
            // ObjeDonustur.KentLong>", so the row is chosen by the field, not by any recorded ID
            // value.
            ret = "Update " + _tabloAdi + " SET " + ret + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();

            return ret;
        }

        /// <summary>
        /// Builds "Insert INTO RHARACUYGUNLUK " followed by SqlVtIslem's fragment for the recorded
        /// columns. Columns never recorded are not passed in, and that includes Id unless ID itself
        /// was recorded.
        /// </summary>
        public String GetInsert()
        {
            string ret;
            ret = SqlVtIslem.GetInsert(_degisenObje);

            ret = "Insert INTO " + _tabloAdi + " " + ret;
            return ret;
        }

        /// <summary>
        /// Hands the recorded columns to SqlVtIslem.GetLog and returns its text. It neither reads
        /// nor sets the Log property.
        /// </summary>
        public String GetLog()
        {
            string ret = SqlVtIslem.GetLog(_degisenObje);
            return ret;
        }

        #endregion
    }
}
