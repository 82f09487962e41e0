/*
 * Holds in-memory records for the EBYSKURUM, EBYSKURUMTIPIDETSIS, EBYSKURUMYER and
 * EBYSKURUMYERTIPI tables and builds SQL insert and update text from only the columns a caller has
 * marked as changed. Each bean's database-backed property setter stores the value and leaves that
 * column's name pending in a private field. A following SetDegisenler call moves the pending name,
 * with the value it is given, into the DegisenObje dictionary and clears the pending name.
 * GetInsert, GetUpdate and GetLog hand that dictionary to SqlVtIslem; the first two add the table
 * name, and updates also add an ID condition. The three *Type classes gather search fields, one
 * bean, a list of beans, two DataSets and a result flag and message into one object.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// EbysKurumBean is the only class here marked [Serializable]; it tracks changes to EBYSKURUM
    /// rows.
    /// </summary>
    [Serializable]
    public class EbysKurumBean
    {
        /// <summary>
        /// Starts with both record flags false, a new ServisIstek and SonKodu 0, and leaves change
        /// tracking empty. SetDegisenlerBosalt runs after the field initializers, so the dictionary
        /// it clears is the one created for _degisenObje.
        /// </summary>
        public EbysKurumBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// These flags are set to false by the constructor and otherwise only stored and returned;
        /// no method in this class reads them.
        /// </summary>
        private bool _kayitVarmi;
        private bool _kayitEdildimi;

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }

        /// <summary>
        /// Each bean creates its own ServisIstek in the constructor; the setter can replace it with
        /// any other instance.
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol;
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }

        private string _log = "";
        public string Log { get { return _log; } set { _log = value; } }

        private long _sonKodu;
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }

        /// <summary>
        /// Has no setter, so it stays EBYSKURUM; GetUpdate and GetInsert write the same name
        /// literally and do not read this field.
        /// </summary>
        string _tabloAdi = "EBYSKURUM";
        public string TabloAdi { get { return _tabloAdi; } }

        /// <summary>
        /// Maps upper-case column names to the values to write. Keys are added only by
        /// SetDegisenler and reset to null by SetDegisenlerBosalt(string). The setter swaps in a
        /// whole dictionary; later calls then work on that object, and because it is a reference,
        /// clearing it also clears it for anything else holding it.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// The pending column name. Each database property setter overwrites it, and SetDegisenler
        /// consumes it and empties it. Only one name can be pending, so after two setters in a row
        /// only the second column gets recorded.
        /// </summary>
        private string _kolonAdi = "";
        
        //DATABASE
        private long _id;
        private long _tip;
        private string _adi = "";
        private string _ustBaslik = "";
        private long _detsisno;
        private string _kurumIlIlce = "";
        private string _babaAdi = "";
        private string _anaAdi = "";
        private string _dogumYeri = "";
        private DateTime? _dogumTarihi;
        private string _vergiNo = "";
        private string _telefon1 = "";
        private string _telefon2 = "";
        private string _faxs = "";
        private string _eposta = "";
        private string _adres = "";
        private long _aktif;
        private string _kepAdres1 = "";        
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        
        /// <summary>
        /// Every setter from here to LinkId follows one pattern: store the value, then mark its
        /// column as pending. The value does not reach DegisenObje until SetDegisenler is called.
        /// Example: Adi = "A"; SetDegisenler("A") leaves DegisenObje["ADI"] = "A". Setting Id also
        /// marks "ID", so an Id assignment followed by SetDegisenler puts ID into the change set
        /// like any other column.
        /// </summary>
        public long Id { get { return _id; } set { _id = value;   _kolonAdi = "ID"; } }
        public long Tip { get { return _tip; } set { _tip = value;   _kolonAdi = "TIP"; } }
        public string Adi { get { return _adi; } set { _adi = value;   _kolonAdi = "ADI"; } }
        public string UstBaslik { get { return _ustBaslik; } set { _ustBaslik = value;   _kolonAdi = "USTBASLIK"; } }
        public long Detsisno { get { return _detsisno; } set { _detsisno = value;   _kolonAdi = "DETSISNO"; } }
        public string KurumIlIlce { get { return _kurumIlIlce; } set { _kurumIlIlce = value;   _kolonAdi = "KURUMILILCE"; } }
        public string BabaAdi { get { return _babaAdi; } set { _babaAdi = value;   _kolonAdi = "BABAADI"; } }
        public string AnaAdi { get { return _anaAdi; } set { _anaAdi = value;   _kolonAdi = "ANAADI"; } }
        public string DogumYeri { get { return _dogumYeri; } set { _dogumYeri = value;   _kolonAdi = "DOGUMYERI"; } }
        public DateTime? DogumTarihi { get { return _dogumTarihi; } set { _dogumTarihi = value;   _kolonAdi = "DOGUMTARIHI"; } }
        public string VergiNo { get { return _vergiNo; } set { _vergiNo = value;   _kolonAdi = "VERGINO"; } }
        public string Telefon1 { get { return _telefon1; } set { _telefon1 = value;   _kolonAdi = "TELEFON1"; } }
        public string Telefon2 { get { return _telefon2; } set { _telefon2 = value;   _kolonAdi = "TELEFON2"; } }
        public string Faxs { get { return _faxs; } set { _faxs = value;   _kolonAdi = "FAXS"; } }
        public string Eposta { get { return _eposta; } set { _eposta = value;   _kolonAdi = "EPOSTA"; } }
        public string Adres { get { return _adres; } set { _adres = value;   _kolonAdi = "ADRES"; } }
        public long Aktif { get { return _aktif; } set { _aktif = value;   _kolonAdi = "AKTIF"; } }
        public string KepAdres1 { get { return _kepAdres1; } set { _kepAdres1 = value;   _kolonAdi = "KEPADRES1"; } }        
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value;   _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value;   _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value;   _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value;   _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value;   _kolonAdi = "LINKID"; } }

        /// <summary>
        /// IptalEdildimi, SiraNo, SonucAciklama, DtEbysKurum and TipAdi never touch the pending
        /// column, so assigning them never changes the generated SQL.
        /// </summary>
        public bool IptalEdildimi { get; set; }
        private string _siraNo = "";
        private string _sonucAciklama = "";

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        /// <summary>
        /// This class only stores and returns the DataTable and does not fill it.
        /// </summary>
        private DataTable dtEbysKurum = new DataTable("EBYSKURUM");
        public DataTable DtEbysKurum { get { return dtEbysKurum; } set { dtEbysKurum = value; } }

        private string _tipAdi = "";

        public string TipAdi
        {
            get { return _tipAdi; }
            set { _tipAdi = value; }
        }

        /// <summary>
        /// Empties the change set; any pending column name is left as it is.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets an already tracked column back to null instead of removing it, so it stays in the
        /// change set; a column that is not tracked is not added. The parameter hides the field of
        /// the same name, so the pending column is untouched. Example: with DegisenObje["ADI"] =
        /// "A", a call with "adi" leaves ["ADI"] = null. A null argument throws on ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records the pending column with param as its value, replacing any earlier value for that
        /// column, and then clears the pending name. param is stored as given, so it may differ
        /// from what the property holds. With no pending column the name is "", so nothing is
        /// added; a second call straight after a first one leaves the dictionary unchanged.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Result is "Update EBYSKURUM SET " + the text SqlVtIslem builds from the tracked changes
        /// + " Where ID = " + the Id value passed through ObjeDonustur.KentLong. The condition uses
        /// the Id held when this is called, whether or not Id was tracked.
        /// </summary>
        public string GetUpdate()
        {
            string param = "";
            param = SqlVtIslem.GetUpdate(_degisenObje);
            param = "Update EBYSKURUM SET " + param +
                " Where ID = " + ObjeDonustur.KentLong(Id).ToString();
            return param;
        }
        /// <summary>
        /// Prefixes SqlVtIslem's insert text with "Insert INTO EBYSKURUM ". Only tracked columns
        /// reach it, so a property set without a following SetDegisenler is left out.
        /// </summary>
        public string GetInsert()
        {
            string param = "";
            param = SqlVtIslem.GetInsert(_degisenObje);
            param = "Insert INTO EBYSKURUM " + param;
            return param;
        }
        /// <summary>
        /// Returns SqlVtIslem's text for the tracked changes unchanged; the Log property is neither
        /// read nor written.
        /// </summary>
        public string GetLog()
        {
            string param = SqlVtIslem.GetLog(_degisenObje);
            return param;
        }
    }

    /// <summary>
    /// Same change tracking as EbysKurumBean, for the unit types in EBYSKURUMTIPIDETSIS.
    /// </summary>
    public class EbysKurumBirimTipBean
    {
        /// <summary>
        /// Same construction order as EbysKurumBean: flags false, a new ServisIstek, SonKodu 0,
        /// then an empty change set.
        /// </summary>
        public EbysKurumBirimTipBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get; set; }
        public bool KayitEdildimi { get; set; }

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol;
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }

        private string _log = "";
        public string Log { get { return _log; } set { _log = value; } }

        public long SonKodu { get; set; }

        string _tabloAdi = "EBYSKURUMTIPIDETSIS";
        public string TabloAdi { get { return _tabloAdi; } }

        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// Pending column name, consumed by SetDegisenler under the same one-name-at-a-time rule as
        /// EbysKurumBean.
        /// </summary>
        private string _kolonAdi = "";

        //DATABASE
        private long _id;
        private long _aktifmi;
        private long _kurumBirimTipi;
        private string _kurumBirimadi = "";
        private long _kurumTipParentID;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long Aktifmi { get { return _aktifmi; } set { _aktifmi = value; _kolonAdi = "AKTIFMI"; } }
        /// <summary>
        /// The column string, not the member name, becomes the dictionary key. Kodu stores
        /// _kurumBirimTipi and marks KODU, and KurumTipBirimadi stores _kurumBirimadi and marks
        /// KURUMTIPADI.
        /// </summary>
        public long Kodu { get { return _kurumBirimTipi; } set { _kurumBirimTipi = value; _kolonAdi = "KODU"; } }
        public string KurumTipBirimadi { get { return _kurumBirimadi; } set { _kurumBirimadi = value; _kolonAdi = "KURUMTIPADI"; } }
        public long KurumTipParentId { get { return _kurumTipParentID; } set { _kurumTipParentID = value; _kolonAdi = "KURUMTIPPARENTID"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }        
        
        public bool IptalEdildimi { get; set; }
        private string _siraNo = "";
        private string _sonucAciklama = "";

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        private DataTable dtEbysKurumBirimTip = new DataTable("EBYSKURUM");
        public DataTable DtEbysKurumBirimTip { get { return dtEbysKurumBirimTip; } set { dtEbysKurumBirimTip = value; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Same null-reset rule as EbysKurumBean. Names are upper-cased, so "kodu" and "KODU" hit
        /// the same entry.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records only the column named by the last setter before this call, then clears the
        /// pending name.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The SET part comes from SqlVtIslem, and the WHERE part uses the current Id.
        /// </summary>
        public string GetUpdate()
        {
            string param = "";
            param = SqlVtIslem.GetUpdate(_degisenObje);
            param = "Update EBYSKURUMTIPIDETSIS SET " + param +
                " Where ID = " + ObjeDonustur.KentLong(Id).ToString();
            return param;
        }
        public string GetInsert()
        {
            string param = "";
            param = SqlVtIslem.GetInsert(_degisenObje);
            param = "Insert INTO EBYSKURUMTIPIDETSIS " + param;
            return param;
        }

        public string GetLog()
        {
            string param = SqlVtIslem.GetLog(_degisenObje);
            return param;
        }

    }

    /// <summary>
    /// Carries search input (aramaTuru, aramaKodu, aramaAdi, aramaKullaniciId), one
    /// EbysKurumBirimTipBean, a list of such beans, two DataSets and an outcome flag and message in
    /// a single object.
    /// </summary>
    public class EbysKurumBirimTipType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public EbysKurumBirimTipBean EbysKurumBirimTipBilgisi = new EbysKurumBirimTipBean();
        
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public List<EbysKurumBirimTipBean> Liste = new List<EbysKurumBirimTipBean>();

        /// <summary>
        /// Assigns the search fields, bean, list and ServisKontrol again, which replaces the
        /// objects the initializers created with new ones. aramaKullaniciId, IslemSonuc,
        /// IslemSonucAciklama and both DataSets keep their initializer values.
        /// </summary>
        public EbysKurumBirimTipType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysKurumBirimTipBilgisi = new EbysKurumBirimTipBean();
            Liste = new List<EbysKurumBirimTipBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Tracks changes to EBYSKURUMYER rows with the same pending-column and SetDegisenler pattern.
    /// </summary>
    public class EbysKurumYerBean
    {
        public EbysKurumYerBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get; set; }
        public bool KayitEdildimi { get; set; }

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol;
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }

        private string _log = "";
        public string Log { get { return _log; } set { _log = value; } }

        public long SonKodu { get; set; }

        string _tabloAdi = "EBYSKURUMYER";
        public string TabloAdi { get { return _tabloAdi; } }

        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// Pending column name; each setter below overwrites it, and SetDegisenler empties it.
        /// </summary>
        private string _kolonAdi = "";

        private long _id;        
        private long _kodu;
        private long _aktifmi;
        private long _kurumYerTipiId;
        private long _paretnId; 
        private long _ilKodu;
        private string _ilAdi = "";
        private long _telefonAdi;
        private long _yerKodu;
        private string _yerAdi = "";
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long Kodu { get { return _kodu; } set { _kodu = value; _kolonAdi = "KODU"; } }
        public long Aktifmi { get { return _aktifmi; } set { _aktifmi = value; _kolonAdi = "AKTIFMI"; } }
        /// <summary>
        /// Column names differ from property names here: KurumYerTipiId marks EBYSKURUMYERTIPID,
        /// ParetnId marks KURUMTIPPARENTID, and TelefonAdi, a long, marks TELEFONALAN. These column
        /// strings are the keys SqlVtIslem receives.
        /// </summary>
        public long KurumYerTipiId { get { return _kurumYerTipiId; } set { _kurumYerTipiId = value; _kolonAdi = "EBYSKURUMYERTIPID"; } }
        public long ParetnId { get { return _paretnId; } set { _paretnId = value; _kolonAdi = "KURUMTIPPARENTID"; } }
        public long IlKodu { get { return _ilKodu; } set { _ilKodu = value; _kolonAdi = "ILKODU"; } }
        public string IlAdi { get { return _ilAdi; } set { _ilAdi = value; _kolonAdi = "ILADI"; } }
        public long TelefonAdi { get { return _telefonAdi; } set { _telefonAdi = value; _kolonAdi = "TELEFONALAN"; } }
        public long YerKodu { get { return _yerKodu; } set { _yerKodu = value; _kolonAdi = "YERKODU"; } }
        public string YerAdi { get { return _yerAdi; } set { _yerAdi = value; _kolonAdi = "YERADI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }        
        
        /// <summary>
        /// These result and bookkeeping members are not column-backed, so they never enter the
        /// change set.
        /// </summary>
        public bool IptalEdildimi { get; set; }
        private string _siraNo = "";
        private string _sonucAciklama = "";

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        private DataTable dtEbysKurumYer = new DataTable("EBYSKURUMYER");
        public DataTable DtEbysKurumYer { get { return dtEbysKurumYer; } set { dtEbysKurumYer = value; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Turns an existing entry into a null value and leaves absent columns absent; the pending
        /// column is not affected.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Stores param under the pending column, replacing any earlier value, then clears the
        /// pending name; with nothing pending it adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Here the WHERE part reads the _id field directly, which holds the same value the Id
        /// property returns.
        /// </summary>
        public string GetUpdate()
        {
            string param = "";
            param = SqlVtIslem.GetUpdate(_degisenObje);
            param = "Update EBYSKURUMYER SET " + param +
                " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return param;
        }
        /// <summary>
        /// Prefixes SqlVtIslem's insert text for the tracked columns with "Insert INTO EBYSKURUMYER
        /// ".
        /// </summary>
        public string GetInsert()
        {
            string param = "";
            param = SqlVtIslem.GetInsert(_degisenObje);
            param = "Insert INTO EBYSKURUMYER " + param;
            return param;
        }

        public string GetLog()
        {
            string param = SqlVtIslem.GetLog(_degisenObje);
            return param;
        }
    }

    /// <summary>
    /// Carries search input, one EbysKurumYerBean, a list of such beans, two DataSets and an
    /// outcome flag and message for EBYSKURUMYER.
    /// </summary>
    public class EbysKurumYerType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public EbysKurumYerBean EbysKurumYerBilgisi = new EbysKurumYerBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public List<EbysKurumYerBean> Liste = new List<EbysKurumYerBean>();

        /// <summary>
        /// Replaces the initializer-created bean, list and ServisKontrol with new instances and
        /// resets the search fields. aramaKullaniciId and the result members keep their initial
        /// values.
        /// </summary>
        public EbysKurumYerType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysKurumYerBilgisi = new EbysKurumYerBean();
            Liste = new List<EbysKurumYerBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

    /// <summary>
    /// Tracks changes to EBYSKURUMYERTIPI rows with the same pending-column and SetDegisenler
    /// pattern.
    /// </summary>
    public class EbysKurumYerTipiBean
    {
        public EbysKurumYerTipiBean()
        {
            KayitVarmi = false;
            KayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get; set; }
        public bool KayitEdildimi { get; set; }

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol;
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }

        private string _log = "";
        public string Log { get { return _log; } set { _log = value; } }

        public long SonKodu { get; set; }

        string _tabloAdi = "EBYSKURUMYERTIPI";
        public string TabloAdi { get { return _tabloAdi; } }

        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// Pending column name, consumed and emptied by SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";

        private long _id;
        private long _kodu;
        private long _aktifmi;
        private string _kurumTipi = "";
        private long _paretnId;
        private string _kurumCogulAdi = "";
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long Kodu { get { return _kodu; } set { _kodu = value; _kolonAdi = "KODU"; } }
        public long Aktifmi { get { return _aktifmi; } set { _aktifmi = value; _kolonAdi = "AKTIFMI"; } }
        /// <summary>
        /// KurumTipi, a string, marks EBYSKURUMTIPI; ParetnId marks KURUMBIRIMTIPPARENTID; and
        /// KurumCogulAdi marks KURUMBIRIMTIPCOGULADI. Those strings become the dictionary keys.
        /// </summary>
        public string KurumTipi { get { return _kurumTipi; } set { _kurumTipi = value; _kolonAdi = "EBYSKURUMTIPI"; } }
        public long ParetnId { get { return _paretnId; } set { _paretnId = value; _kolonAdi = "KURUMBIRIMTIPPARENTID"; } }
        public string KurumCogulAdi { get { return _kurumCogulAdi; } set { _kurumCogulAdi = value; _kolonAdi = "KURUMBIRIMTIPCOGULADI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }            

        public bool IptalEdildimi { get; set; }
        private string _siraNo = "";
        private string _sonucAciklama = "";

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        private DataTable dtEbysKurumYerTipi = new DataTable("EBYSKURUMYERTIPI");
        public DataTable DtEbysKurumYerTipi { get { return dtEbysKurumYerTipi; } set { dtEbysKurumYerTipi = value; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Puts null in place of a tracked column's value; untracked columns are not added, and a
        /// null argument throws on ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records the pending column with param, replacing any earlier entry, then clears the
        /// pending name, so a property must be set again before its next call.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The WHERE part reads _id directly; the SET part comes from SqlVtIslem.
        /// </summary>
        public string GetUpdate()
        {
            string param = "";
            param = SqlVtIslem.GetUpdate(_degisenObje);
            param = "Update EBYSKURUMYERTIPI SET " + param +
                " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return param;
        }
        /// <summary>
        /// Prefixes SqlVtIslem's insert text with "Insert INTO EBYSKURUMYERTIPI ", so only tracked
        /// columns are written.
        /// </summary>
        public string GetInsert()
        {
            string param = "";
            param = SqlVtIslem.GetInsert(_degisenObje);
            param = "Insert INTO EBYSKURUMYERTIPI " + param;
            return param;
        }

        public string GetLog()
        {
            string param = SqlVtIslem.GetLog(_degisenObje);
            return param;
        }
    }

    /// <summary>
    /// Carries search input, one EbysKurumYerTipiBean, a list of such beans, two DataSets and an
    /// outcome flag and message for EBYSKURUMYERTIPI.
    /// </summary>
    public class EbysKurumYerTipiType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public EbysKurumYerTipiBean EbysKurumYerTipiBilgisi = new EbysKurumYerTipiBean();

        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public List<EbysKurumYerTipiBean> Liste = new List<EbysKurumYerTipiBean>();

        /// <summary>
        /// Replaces the initializer-created bean, list and ServisKontrol with new instances;
        /// aramaKullaniciId, IslemSonuc, IslemSonucAciklama and the DataSets keep their initializer
        /// values.
        /// </summary>
        public EbysKurumYerTipiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysKurumYerTipiBilgisi = new EbysKurumYerTipiBean();
            Liste = new List<EbysKurumYerTipiBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
