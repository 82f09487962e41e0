/*
 * Holds one BVKBEYANDETAYECRIMISIL row in typed fields and records, in a name-to-value dictionary,
 * which columns a statement should write. Each column setter stores its value and leaves that
 * column's name pending. The next SetDegisenler call files the value it is given under that name
 * and then clears the name. GetInsert, GetUpdate and GetLog build their text only from the
 * recorded columns, so a property set without SetDegisenler never reaches the SQL. None of them
 * empties the dictionary, so SetDegisenlerBosalt must run between unrelated statements.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
using System.Collections.Generic;

namespace GenThk.Lib.CLib
    {
    public class BvkBeyanDetayEcrimisilCL
        {
        #region parametreler
        private DateTime? _encumenTarihi = null;
        private DateTime? _bslTarih = null;
        private DateTime? _btsTarih = null;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Holds the column name left by the most recent column setter until SetDegisenler uses it.
        /// Empty means nothing is pending. A second setter called before SetDegisenler overwrites
        /// the first name.
        /// </summary>
        private string _kolonAdi = "";

        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYECRIMISIL";
        /// <summary>
        /// Holds the recorded column values, keyed by column name. When a name is recorded again,
        /// the last value wins. This dictionary is the only column input to the generated
        /// statements.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _beyanId = 0;
        private Int64 _encumenNo = 0;
        private string _donem = "";
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private string _toplamSure = "";
        private string _dosyaNo = "";
        private decimal _ecrimisilTutari = 0;
        private decimal _toplamAlan = 0;
        private decimal _isgalEdilenAlan = 0;
        private int _kesinlesmemisEcrimisilBeyaniMi = 0;
        private string _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #endregion
        public BvkBeyanDetayEcrimisilCL()
            {
            _kesinlesmemisEcrimisilBeyaniMi = 0;
            _kayitVarmi = false;
            this.SetDegisenlerBosalt();
            }
        #region new
        /// <summary>
        /// These status properties, along with Log, SonucAciklama and TabloAdi, leave no pending
        /// column name, so they never enter the recorded columns.
        /// </summary>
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
            set { _tabloAdi = value; }
            }
        public Dictionary<string, object> DegisenObje
            {
            get { return _degisenObje; }
            set { _degisenObje = value; }
            }
        #endregion


        #region kolonlar
        /// <summary>
        /// GetUpdate builds its Where filter from this field directly, whether or not the value was
        /// recorded with SetDegisenler.
        /// </summary>
        public Int64 BeyanId
            {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
            }
        public Int64 EncumenNo
            {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
            }
        /// <summary>
        /// The pending name is ENCUMENTARIH, not the property name, so code that looks up
        /// dictionary keys must use that spelling.
        /// </summary>
        public DateTime? EncumenTarihi
            {
            get { return _encumenTarihi; }
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIH"; }
            }
        public string Donem
            {
            get { return _donem; }
            set { _donem = value; _kolonAdi = "DONEM"; }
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
        public DateTime? BslTarih
            {
            get { return _bslTarih; }
            set { _bslTarih = value; _kolonAdi = "BSLTARIH"; }
            }
        public DateTime? BtsTarih
            {
            get { return _btsTarih; }
            set { _btsTarih = value; _kolonAdi = "BTSTARIH"; }
            }
        public string ToplamSure
            {
            get { return _toplamSure; }
            set { _toplamSure = value; _kolonAdi = "TOPLAMSURE"; }
            }
        public string DosyaNo
            {
            get { return _dosyaNo; }
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
            }
        public decimal EcrimisilTutari
            {
            get { return _ecrimisilTutari; }
            set { _ecrimisilTutari = value; _kolonAdi = "ECRIMISILTUTARI"; }
            }
        public decimal ToplamAlan
            {
            get { return _toplamAlan; }
            set { _toplamAlan = value; _kolonAdi = "TOPLAMALAN"; }
            }
        public decimal IsgalEdilenAlan
            {
            get { return _isgalEdilenAlan; }
            set { _isgalEdilenAlan = value; _kolonAdi = "ISGALEDILENALAN"; }
            }
        public int KesinlesmemisEcrimisilBeyaniMi
            {
            get { return _kesinlesmemisEcrimisilBeyaniMi; }
            set { _kesinlesmemisEcrimisilBeyaniMi = value; _kolonAdi = "KESECRIMISILBEYANIMI"; }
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
        #endregion

        #region fonksiyonlar

        /// <summary>
        /// Forgets every recorded column. Call it before collecting a new set of changes.
        /// </summary>
        public void SetDegisenlerBosalt()
            {
            _degisenObje.Clear();
            }
        /// <summary>
        /// The parameter shadows the pending-name field, so that field is left unchanged. A
        /// recorded name keeps its key, but its value becomes null. A name that was never recorded
        /// is not added. A null name throws NullReferenceException at the first line.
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
        /// Example: setting Matrah = 150 leaves MATRAH pending. SetDegisenler(150m) then stores
        /// MATRAH -&gt; 150 and empties the pending name, so a second call adds nothing. The stored
        /// value is param, not the field, so the two can differ.
        /// </summary>
        public void SetDegisenler(System.Object param)
            {
            _kolonAdi.ToUpper();
            // Removing the old key first lets a re-recorded column take its new value, where
            // Dictionary.Add would otherwise throw on the duplicate.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
            }
        /// <summary>
        /// Joins the SET text that SqlVtIslem.GetUpdate makes from the recorded columns with a
        /// filter on the BeyanId field. The result has the form "Update BVKBEYANDETAYECRIMISIL SET
        /// ... Where BVKBEYANID = ...". If BeyanId was never set, the filter is built from 0.
        /// </summary>
        public string GetUpdate()
            {
            string Co = "";
            Co = SqlVtIslem.GetUpdate(_degisenObje);
            Co = "Update " + _tabloAdi + " SET " + Co + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId).ToString();
            return Co;
            }
        /// <summary>
        /// Puts the table name in front of the text SqlVtIslem.GetInsert makes from the recorded
        /// columns. BeyanId appears in the insert only if it was recorded like any other column.
        /// </summary>
        public string GetInsert()
            {
            string Co = "";
            Co = SqlVtIslem.GetInsert(_degisenObje);
            Co = "Insert INTO " + _tabloAdi + " " + Co;
            return Co;
            }
        public string GetLog()
            {
            string Co = SqlVtIslem.GetLog(_degisenObje);
            return Co;
            }
        #endregion
        }
    }
