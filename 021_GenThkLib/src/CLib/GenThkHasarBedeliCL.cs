/*
 * Represents one GENTHKHASARBEDELI row as typed fields plus a change set used to build SQL.
 * Setting a column property stores the value and names its column in _kolonAdi. The next
 * SetDegisenler(param) call files param under that column in _degisenObje and clears the name, so
 * setters and SetDegisenler calls must alternate one to one. GetInsert and GetUpdate turn the
 * change set into statement text through SqlVtIslem; GetUpdate locates the row by the Id field. A
 * linked SbtCezaMaddesiCL object is carried alongside but is never part of the change set.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    public class GenThkHasarBedeliCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";

        /// <summary>
        /// Holds the column named by the most recent column setter until SetDegisenler uses it. It
        /// is empty right after construction and after each SetDegisenler call.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "GENTHKHASARBEDELI";
        /// <summary>
        /// Upper-case column name mapped to the value last recorded for it; this is the only input
        /// GetInsert, GetUpdate and GetLog read.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private Int64 _id = 0;
        private string _tutanakNo = "";
        private Int64 _cezaMaddesiId = 0;
        private Int64 _encumenNo = 0;
        private DateTime? _encumenTarihi;
        private DateTime? _tebligTarihi;
        private string _dosyaNo = "";
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private int _tebligEdildiMi = 0;
        private Int64 _beyanId = 0;
        private string _aciklama = "";
        private string _plaka = "";
        private string _hasarAdresi = "";
        private Int64 _bolgeId = 0;
        private Int64 _sicilId = 0;
        private Int64 _yili = 0;
        private DateTime? _beyanTarihi;
        private DateTime? _kabulTarihi;
        private DateTime? _hasarTarihi;
        private int _beyanSekli = 0;
        private Int64 _sicilBeyanSira = 0;
        private Int64 _bagimsizBolumId = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0;

        /// <summary>
        /// Created eagerly, so CezaMaddesi is non-null unless a caller assigns null. It is separate
        /// from the CezaMaddesiId column, and changing one does not change the other.
        /// </summary>
        private SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL _cezaMaddesi = new SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL();

        public GenThkHasarBedeliCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // A fresh instance starts with no tracked columns; the clear matches the state
            // SetDegisenlerBosalt() restores later.
            SetDegisenlerBosalt();
        }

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

        /// <summary>
        /// Assigning a new dictionary redirects every change-set method to it. A null assignment
        /// makes those methods throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// This setter does not touch _kolonAdi, so a SetDegisenler call after it records under
        /// whatever column was still pending, or nothing if none was.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.SbtCezaMaddesiCL CezaMaddesi
        {
            get { return _cezaMaddesi; }
            set { _cezaMaddesi = value; }
        }

        /// <summary>
        /// GetUpdate uses this field for the WHERE part whether or not ID was recorded. Recording
        /// it through SetDegisenler also places ID in the generated column list.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        
        public string TutanakNo
        {
            get { return _tutanakNo; }
            set { _tutanakNo = value; _kolonAdi = "TUTANAKNO"; }
        }
        
        public Int64 CezaMaddesiId
        {
            get { return _cezaMaddesiId; }
            set { _cezaMaddesiId = value; _kolonAdi = "SBTCEZAMADDESIID"; }
        }
        
        public Int64 EncumenNo
        {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
        }
        
        public DateTime? EncumenTarihi
        {
            get { return _encumenTarihi; }
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIHI"; }
        }
        
        public DateTime? TebligTarihi
        {
            get { return _tebligTarihi; }
            set { _tebligTarihi = value; _kolonAdi = "TEBLIGTARIHI"; }
        }
        
        public string DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
        }
        
        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }
        
        public int TaksitSayisi
        {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }
        }
        
        public Int64 BolgeId
        {
            get { return _bolgeId; }
            set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; }
        }
        
        public Int64 SicilId
        {
            get { return _sicilId; }
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        
        public DateTime? BeyanTarihi
        {
            get { return _beyanTarihi; }
            set { _beyanTarihi = value; _kolonAdi = "BEYANTARIHI"; }
        }
        
        public DateTime? KabulTarihi
        {
            get { return _kabulTarihi; }
            set { _kabulTarihi = value; _kolonAdi = "KABULTARIHI"; }
        }
        
        public DateTime? HasarTarihi
        {
            get { return _hasarTarihi; }
            set { _hasarTarihi = value; _kolonAdi = "HASARTARIHI"; }
        }
        
        /// <summary>
        /// Here the year is a 64-bit value, and the recorded value's type is whatever is passed to
        /// SetDegisenler.
        /// </summary>
        public Int64 Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        
        public int TebligEdildiMi
        {
            get { return _tebligEdildiMi; }
            set { _tebligEdildiMi = value; _kolonAdi = "TEBLIGEDILDIMI"; }
        }
        
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }

        public string Plaka
        {
            get { return _plaka; }
            set { _plaka = value; _kolonAdi = "PLAKA"; }
        }

        public string HasarAdresi
        {
            get { return _hasarAdresi; }
            set { _hasarAdresi = value; _kolonAdi = "HASARADRESI"; }
        }

        public int BeyanSekli
        {
            get { return _beyanSekli; }
            set { _beyanSekli = value; _kolonAdi = "BEYANSEKLI"; }
        }
        
        public Int64 SicilBeyanSira
        {
            get { return _sicilBeyanSira; }
            set { _sicilBeyanSira = value; _kolonAdi = "SICILBEYANSIRA"; }
        }

        /// <summary>
        /// The column name carries a NUM prefix that the property name lacks, so code that builds
        /// column names from property names would miss this key.
        /// </summary>
        public Int64 BagimsizBolumId
        {
            get { return _bagimsizBolumId; }
            set { _bagimsizBolumId = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; }
        }

        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        
        public Int64 SonKayitKullaniciId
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
        
        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Empties the change set, so only columns recorded afterwards reach the next generated
        /// statement.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Turns a recorded column into an explicit null while keeping it in the change set. For
        /// example, after TEBLIGTARIHI was recorded, passing "tebligtarihi" upper-cases it, finds
        /// the key and stores null. A column never recorded stays absent. The parameter shadows the
        /// field, so the pending column is unchanged.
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
        /// Binds param to the pending column, replacing any earlier value for it, then clears the
        /// pending name. For example, setting Matrah, then SetDegisenler(150m), then Aciklama, then
        /// SetDegisenler("x") leaves MATRAH=150 and ACIKLAMA="x". Without a preceding setter the
        /// name is empty and the length check skips the add.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // The key is removed before Add because Add throws when the key already exists.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Behaves exactly like SetDegisenlerBosalt(string): a present key gets a null value, and
        /// an absent key is not added.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Combines the clause that SqlVtIslem.GetUpdate builds from the change set with the table
        /// name and a WHERE on the _id field, converted by ObjeDonustur.KentLong. Id must be set
        /// before this call; left at its default of 0, the condition targets ID 0.
        /// </summary>
        public string GetUpdate()
        {
            string strsql = "";

            strsql = SqlVtIslem.GetUpdate(_degisenObje);
            strsql = "Update " + _tabloAdi + " SET " + strsql + " Where ID = " + ObjeDonustur.KentLong(_id);
            return strsql;
        }

        /// <summary>
        /// Prefixes the table name to whatever SqlVtIslem.GetInsert builds from the change set.
        /// Fields that were set but never recorded are left out of the insert.
        /// </summary>
        public string GetInsert()
        {
            string strsql = "";

            strsql = SqlVtIslem.GetInsert(_degisenObje);
            strsql = "Insert INTO " + _tabloAdi + " " + strsql;

            return strsql;
        }

        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the current change set without adding anything
        /// here.
        /// </summary>
        public string GetLog()
        {
            string strsql = SqlVtIslem.GetLog(_degisenObje);

            return strsql;
        }
    }
}
