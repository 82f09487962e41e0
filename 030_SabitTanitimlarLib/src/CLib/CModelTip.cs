/*
 * Model classes for several fixed-definition tables, each pairing typed properties with a
 * dictionary of pending column changes that is turned into SQL text. A caller assigns a
 * column-backed property, whose setter stores the value and remembers that property's column name.
 * The caller then calls SetDegisenler with the value to record, which stores the pair under the
 * remembered name and forgets it. GetUpdate and GetInsert pass the recorded dictionary to
 * SqlVtIslem and add the table name; GetUpdate also appends a WHERE clause on the current Id. The
 * two Tablo classes are plain property holders with no change tracking.
 */
using System;

namespace SabitTanitimlar.Lib.CLib
{
    #region SbtInsaatTuruCL
    /// <summary>
    /// SbtInsaatTuruCL
    /// </summary>	
    [Serializable]
    public class SbtInsaatTuruCL
    {
        #region Private
        /// <summary>
        /// Model for the SBTINSAATTURU table, whose name is written directly into GetUpdate and
        /// GetInsert. Its state is the field values plus the pending column name and the dictionary
        /// of recorded changes.
        /// </summary>
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        /// <summary>
        /// Only KayitVarmi reads and writes this flag; it never enters the change dictionary.
        /// </summary>
        private bool _kayitVarmi = false;

        /// <summary>
        /// Holds the column name of the most recent column-backed setter. SetDegisenler consumes it
        /// and resets it to empty, so each name links one setter call to the next SetDegisenler
        /// call.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Keys are upper-case column names and values are whatever was passed to SetDegisenler.
        /// The default comparer is case-sensitive, so "adi" and "ADI" would be separate keys.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private int _asinmaGrupKodu = 0;
        private string _asinmaGrupAdi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        //Yapıcı Metod.
        public SbtInsaatTuruCL()
        {
            // A new instance starts with no recorded changes, so a later GetInsert covers only
            // columns recorded after construction.
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        #region Public


        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// Assigning a new dictionary makes every tracking and SQL method use that instance;
        /// assigning null makes SetDegisenlerBosalt() throw NullReferenceException.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Besides naming the ID column, _id is the value GetUpdate puts in its WHERE clause. It
        /// must hold the target row's key before GetUpdate is called, even when ID is never
        /// recorded.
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
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        /// <summary>
        /// Setting the code also rewrites AsinmaGrupAdi: codes 1 to 4 select a fixed description,
        /// and any other value, such as 0 or 5, leaves it empty. Only ASINMAGRUPKODU becomes the
        /// pending column; the description is not recorded.
        /// </summary>
        public int AsinmaGrupKodu
        {
            get { return _asinmaGrupKodu; }
            set
            {
                _asinmaGrupKodu = value; _kolonAdi = "ASINMAGRUPKODU";
                // The description is cleared before the checks so that an unmatched code does not
                // keep an earlier text; for example, 3 followed by 7 leaves "".
                _asinmaGrupAdi = "";
                if (_asinmaGrupKodu == 1) _asinmaGrupAdi = "Çelik Karkas, Betonarme Karkas Binalar";
                if (_asinmaGrupKodu == 2) _asinmaGrupAdi = "Yığma Kagir, Yığma Yarı Kagir Binalar";
                if (_asinmaGrupKodu == 3) _asinmaGrupAdi = "Ahşap Taş Duvarlı ( Çamur Harçlı ) Gecekondu Tarz ve Vasfında Binalar";
                if (_asinmaGrupKodu == 4) _asinmaGrupAdi = "Kerpiç ve Diğer Basit Binalar";
            }
        }
        /// <summary>
        /// This setter names no column, so a SetDegisenler right after it uses whatever column is
        /// still pending, or records nothing. The next AsinmaGrupKodu assignment overwrites the
        /// value.
        /// </summary>
        public string AsinmaGrupAdi
        {
            get { return _asinmaGrupAdi; }
            set { _asinmaGrupAdi = value; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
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
        /// Drops all recorded changes but leaves _kolonAdi alone, so a column named by an earlier
        /// setter is still recorded by the next SetDegisenler.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the field, so the pending column name is not touched. The name is
        /// upper-cased, so "adi" matches ADI; ToUpper uses the current culture, and passing names
        /// already in upper case avoids depending on it. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // The key is kept and only its value becomes null, so the column still reaches the
                // SQL text built from the dictionary. A name that was never recorded is left
                // absent.
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records param under the column named by the last column-backed setter; param is stored
        /// as given and is not read back from the property. Example: Adi = "X" then
        /// SetDegisenler("X") stores ADI = "X". A second SetDegisenler right after finds no pending
        /// name and adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // The old entry is removed first because Dictionary.Add throws ArgumentException on a
            // duplicate key. Recording the same column again therefore replaces its earlier value.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no setter since the last call, the name is empty and nothing is added.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means each recorded pair needs a fresh setter call.
            _kolonAdi = "";
        }
        /// <summary>
        /// The SET part comes from SqlVtIslem.GetUpdate over the recorded dictionary, and the WHERE
        /// part from _id. For example, Id 15 gives "Update SBTINSAATTURU SET &lt;text&gt; Where ID
        /// = 15". The dictionary is not cleared here, so resetting it between statements is left to
        /// the caller.
        /// </summary>
        public string GetUpdate()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _icerik = "Update SBTINSAATTURU SET " + _icerik + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _icerik;
        }
        /// <summary>
        /// Only the table prefix is added to SqlVtIslem.GetInsert's text. ID appears in the
        /// statement only if it was recorded like any other column.
        /// </summary>
        public string GetInsert()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _icerik = "Insert INTO SBTINSAATTURU " + _icerik;
            return _icerik;
        }
        #endregion
    }
    #endregion

    #region SbtInsaatSinifiCL
    /// <summary>
    /// SbtInsaatSinifiCL
    /// </summary>	
    [Serializable]
    public class SbtInsaatSinifiCL
    {
        #region Private
        /// <summary>
        /// Model for the SBTINSAATSINIFI table, using the same setter, SetDegisenler and
        /// SQL-building sequence as SbtInsaatTuruCL, without the wear-group fields.
        /// </summary>
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;

        /// <summary>
        /// Pending column name, set by column-backed setters and emptied by SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        public SbtInsaatSinifiCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        #region Public


        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// _id also supplies the WHERE value in GetUpdate, whether or not ID was recorded.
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
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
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
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Upper-cases the name and, only if it is already recorded, keeps the key with a null
        /// value; the shadowing parameter leaves the pending name unchanged.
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
        /// Stores param under the pending column name, replacing any earlier entry, then forgets
        /// the name; without a setter call since the last call, nothing is added.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The table name is a literal here, and the WHERE value is taken from _id at call time.
        /// </summary>
        public string GetUpdate()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _icerik = "Update SBTINSAATSINIFI SET " + _icerik + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _icerik;
        }
        public string GetInsert()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _icerik = "Insert INTO SBTINSAATSINIFI " + _icerik;
            return _icerik;
        }
        #endregion
    }
    #endregion

    #region SbtInsaatMaliyetBedeliCL
    /// <summary>
    /// SbtInsaatMaliyetBedeliCL
    /// </summary>	
    [Serializable]
    public class SbtInsaatMaliyetBedeliCL
    {
        #region Private
        /// <summary>
        /// Model whose SQL targets the table named in _tabloAdi. It tracks year, usage-type,
        /// construction-type and construction-class keys plus three amounts, and can also produce
        /// log text from the same dictionary.
        /// </summary>
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;

        /// <summary>
        /// Only the Log property reads and writes this; GetLog returns its text without storing it
        /// here.
        /// </summary>
        private string _log = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Both GetUpdate and GetInsert take the table name from this field, which TabloAdi exposes
        /// read-only. It differs from the class name and cannot be changed after construction.
        /// </summary>
        private string _tabloAdi = "SBTKULTURUINSMALIYETI";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _yili = 0;
        private long _kullanimTuruId = 0;
        private long _insaatTuruId = 0;
        private long _insaatSinifiId = 0;
        /// <summary>
        /// These nested objects are created with every instance and are not columns. Assigning one
        /// does not change the matching Id property, so the caller keeps the object and its key in
        /// step.
        /// </summary>
        private SbtKullanimTuruCL _kullanimTuru = new SbtKullanimTuruCL();
        private SbtInsaatTuruCL _insaatTuru = new SbtInsaatTuruCL();
        private SbtInsaatSinifiCL _insaatSinifi = new SbtInsaatSinifiCL();
        private decimal _asgariBedeli = 0;
        private decimal _azamiBedeli = 0;
        private decimal _ortalamaBedeli = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        public SbtInsaatMaliyetBedeliCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        #region Public


        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public long KullanimTuruId
        {
            get { return _kullanimTuruId; }
            // The property is KullanimTuruId, but the recorded column is SBTKULLANIMTURUID;
            // InsaatTuruId and InsaatSinifiId follow the same SBT prefix.
            set { _kullanimTuruId = value; _kolonAdi = "SBTKULLANIMTURUID"; }
        }
        public long InsaatTuruId
        {
            get { return _insaatTuruId; }
            set { _insaatTuruId = value; _kolonAdi = "SBTINSAATTURUID"; }
        }
        public long InsaatSinifiId
        {
            get { return _insaatSinifiId; }
            set { _insaatSinifiId = value; _kolonAdi = "SBTINSAATSINIFIID"; }
        }
        /// <summary>
        /// The three object setters leave the pending column name alone, so a SetDegisenler after
        /// one of them records the last named column, if any.
        /// </summary>
        public SbtKullanimTuruCL KullanimTuru
        {
            get { return _kullanimTuru; }
            set { _kullanimTuru = value; }
        }
        public SbtInsaatTuruCL InsaatTuru
        {
            get { return _insaatTuru; }
            set { _insaatTuru = value; }
        }
        public SbtInsaatSinifiCL InsaatSinifi
        {
            get { return _insaatSinifi; }
            set { _insaatSinifi = value; }
        }
        /// <summary>
        /// The amount setters accept any decimal; nothing here keeps AsgariBedeli, OrtalamaBedeli
        /// and AzamiBedeli in any order relative to each other.
        /// </summary>
        public decimal AsgariBedeli
        {
            get { return _asgariBedeli; }
            set { _asgariBedeli = value; _kolonAdi = "ASGARIBEDELI"; }
        }
        public decimal AzamiBedeli
        {
            get { return _azamiBedeli; }
            set { _azamiBedeli = value; _kolonAdi = "AZAMIBEDELI"; }
        }
        public decimal OrtalamaBedeli
        {
            get { return _ortalamaBedeli; }
            set { _ortalamaBedeli = value; _kolonAdi = "ORTALAMABEDELI"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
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
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps an already recorded column with a null value; an unrecorded name changes nothing.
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
        /// Same recording rule as in the other models: remove any old entry, add only when a setter
        /// named a column, then clear the name.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Builds "Update " plus _tabloAdi plus " SET " plus the text from SqlVtIslem.GetUpdate,
        /// then appends a WHERE on _id.
        /// </summary>
        public string GetUpdate()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _icerik = "Update " + _tabloAdi + " SET " + _icerik + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _icerik;
        }
        /// <summary>
        /// Insert text is _tabloAdi followed by the text from SqlVtIslem.GetInsert for the recorded
        /// columns.
        /// </summary>
        public string GetInsert()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _icerik = "Insert INTO " + _tabloAdi + " " + _icerik;
            return _icerik;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the current dictionary and changes no state, so it
        /// can be called before or after building the SQL.
        /// </summary>
        public string GetLog()
        {
            string _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _icerik;
        }
        #endregion
    }
    /// <SbtInsaatMaliyetBedeliTablo>
    /// </SbtInsaatMaliyetBedeliTablo>		
    public class SbtInsaatMaliyetBedeliTablo
    {

        /// <summary>
        /// Flat holder that combines the type and class keys, codes and names with the three
        /// amounts; the trailing comments give the source column names. It has no change tracking
        /// or SQL methods.
        /// </summary>
        public long Id { get; set; } //ID
        public long InsaatTuruId { get; set; } //SBTINSAATTURUID
        public long InsaatTuruKodu { get; set; } //SBTINSAATTURUKODU
        public string InsaatTuruAdi { get; set; } //SBTINSAATTURUADI
        public long InsaatSinifiId { get; set; } //SBTINSAATSINIFIID
        public long InsaatSinifiKodu { get; set; } //SBTINSAATSINIFIKODU
        public string InsaatSinifiAdi { get; set; } //SBTINSAATSINIFIADI
        public decimal AsgariBedeli { get; set; } //ASGARIBEDELI
        public decimal AzamiBedeli { get; set; } //AZAMIBEDELI
        public decimal OrtalamaBedeli { get; set; } //ORTALAMABEDELI
    }
    #endregion

    #region SbtGrupDereceKademeCL
    /// <summary>
    /// SbtGrupDereceKademeCL
    /// </summary>	
    [Serializable]
    public class SbtGrupDereceKademeCL
    {
        #region Private
        /// <summary>
        /// Model for the table named in _tabloAdi. It tracks an activity-type key, Tip, Sira,
        /// BslKademe, BtsKademe, Grup and Derece with the same change-recording sequence.
        /// </summary>
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;
        /// <summary>
        /// KayitEdildimi and IptalEdildimi are only stored and returned; the constructor sets them
        /// false and neither one enters the change dictionary.
        /// </summary>
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        /// <summary>
        /// Result text kept for the caller; no method here writes it.
        /// </summary>
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Used by GetUpdate and GetInsert as the table name and exposed read-only through
        /// TabloAdi.
        /// </summary>
        private string _tabloAdi = "SBTGRUPDERECEKADEME";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _faaliyetTuruId = 0;
        private int _tip = 0;
        private int _sira = 0;
        /// <summary>
        /// BslKademe and BtsKademe are stored independently; no check ties one to the other.
        /// </summary>
        private long _bslKademe = 0;
        private long _btsKademe = 0;
        private int _grup = 0;
        private int _derece = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        //Yapıcı Metod.
        public SbtGrupDereceKademeCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region Public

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
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long FaaliyetTuruId
        {
            get { return _faaliyetTuruId; }
            // The property is FaaliyetTuruId, but the recorded column is SBTFAALIYETTURUID.
            set { _faaliyetTuruId = value; _kolonAdi = "SBTFAALIYETTURUID"; }
        }
        public int Tip
        {
            get { return _tip; }
            set { _tip = value; _kolonAdi = "TIP"; }
        }
        public int Sira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "SIRA"; }
        }
        public long BslKademe
        {
            get { return _bslKademe; }
            set { _bslKademe = value; _kolonAdi = "BSLKADEME"; }
        }
        public long BtsKademe
        {
            get { return _btsKademe; }
            set { _btsKademe = value; _kolonAdi = "BTSKADEME"; }
        }
        public int Grup
        {
            get { return _grup; }
            set { _grup = value; _kolonAdi = "GRUP"; }
        }
        public int Derece
        {
            get { return _derece; }
            set { _derece = value; _kolonAdi = "DERECE"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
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
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Upper-cases the name and nulls the value of a recorded column while keeping its key; a
        /// null name throws NullReferenceException.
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
        /// Records param under the column of the last column-backed setter, then empties the name;
        /// flag, Log and SonucAciklama setters never supply a name.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The table comes from _tabloAdi and the WHERE value from _id at the moment of the call.
        /// </summary>
        public string GetUpdate()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _icerik = "Update " + _tabloAdi + " SET " + _icerik + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _icerik;
        }
        public string GetInsert()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _icerik = "Insert INTO " + _tabloAdi + " " + _icerik;
            return _icerik;
        }
        /// <summary>
        /// Log text is derived only from the recorded dictionary, so it reflects exactly the
        /// columns that GetUpdate or GetInsert would use.
        /// </summary>
        public string GetLog()
        {
            string _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _icerik;
        }
        #endregion
    }
    /// <SbtGrupDereceKademeTablo>
    /// SBTGRUPDERECEKADEME tablosu Select model bilgileri</SbtGrupDereceKademeTablo>		
    public class SbtGrupDereceKademeTablo
    {
        /// <summary>
        /// Holds only five columns of the table, with no Id or audit fields, and does no change
        /// tracking; the trailing comments give the column names.
        /// </summary>
        public int Sira { get; set; } //SIRA
        public long BslKademe { get; set; } //BSLKADEME
        public long BtsKademe { get; set; } //BTSKADEME
        public int Grup { get; set; } //GRUP
        public int Derece { get; set; } //DERECE
    }
    #endregion

    #region SbtKabahatMaddesiCL
    /// <summary>
    /// SbtKabahatMaddesiCL
    /// </summary>	
    [Serializable]
    public class SbtKabahatMaddesiCL
    {
        #region Private
        /// <summary>
        /// Model for SBTKABAHATLERMADDESI, with key, code, name and audit columns tracked in the
        /// same way as the other models.
        /// </summary>
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// TabloAdi returns this value, but GetUpdate and GetInsert write the table name as
        /// literals, so changing this field alone would not change the generated SQL.
        /// </summary>
        private string _tabloAdi = "SBTKABAHATLERMADDESI";
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        //Yapıcı Metod.
        public SbtKabahatMaddesiCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region Public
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
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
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
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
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
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nulls the value of an already recorded column after upper-casing its name; the pending
        /// column name stays unchanged.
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
        /// Stores param under the pending column name, replacing any earlier value for that column,
        /// then clears the name so a repeated call adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The SET text comes from the recorded dictionary and the WHERE clause from _id; the
        /// dictionary is kept for further calls.
        /// </summary>
        public string GetUpdate()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _icerik = "Update SBTKABAHATLERMADDESI SET " + _icerik + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _icerik;
        }
        public string GetInsert()
        {
            string _icerik = "";
            _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _icerik = "Insert INTO SBTKABAHATLERMADDESI " + _icerik;
            return _icerik;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the recorded dictionary without storing it in Log.
        /// </summary>
        public string GetLog()
        {
            string _icerik = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _icerik;
        }
        #endregion
    }
    #endregion
}
