/*
 * Holds one row of BVKTEBODEMEEMRIPARAMETRE and builds INSERT and UPDATE text from the columns
 * flagged as changed. Tracked setters put a column name into _kolonAdi, and SetDegisenler then
 * records a value under that name in _degisenObje and resets it. The row also carries
 * SbtVergiKalemiCL and SbtBolgeCL objects. Their setters stage no column, so only the
 * SbtVergiKalemiId and SbtBolgeId numbers can reach the queries. GetInsert, GetUpdate and GetLog
 * read only the dictionary, plus _id for the UPDATE filter.
 */
using System;
using System.Collections.Generic;

namespace Tebligat.Lib.CLib
{
    public class BvkTebligatOdemeEmriParametreCL
    {
        #region Public Degiskenler

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        String _log = "";
        String _sonucAciklama = "";
        /// <summary>
        /// Pending column name; each tracked setter overwrites it and SetDegisenler empties it
        /// after use.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "BVKTEBODEMEEMRIPARAMETRE";

        #endregion

        #region Degismis Objeler
        /// <summary>
        /// Changed-column map keyed by upper-case column name; the query builders see nothing
        /// outside it.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #endregion


        #region Constructorlar

        public BvkTebligatOdemeEmriParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }
        #endregion

        #region Instance Ozellikleri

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

        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public String TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }
        #endregion

        #region Logger Parametreleri
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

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
        #endregion

        #region Instance Degiskenleri

        private long _linkId = 0;

        /// <summary>
        /// Both objects are created with the row, so the VergiKalemi and Bolge getters return an
        /// instance until a caller assigns null.
        /// </summary>
        private SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL _vergiKalemi = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL();
        private SabitTanitimlar.Lib.CLib.SbtBolgeCL _bolge = new SabitTanitimlar.Lib.CLib.SbtBolgeCL();

        private long _id = 0;
        private string _odemeEmriAciklamasi = "";
        private int _tebligatTekrari = 0;
        private long _sbtVergiKalemiId = 0;
        private long _sbtBolgeId = 0;
        private string _iletisimBilgileri = "";
        private string _firmaYetkiliAciklamasi = "";
        private int _olulereGonderme = 0;

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        public SabitTanitimlar.Lib.CLib.SbtVergiKalemiCL VergiKalemi
        {
            // No column name is staged here, so a following SetDegisenler records nothing for this
            // assignment.
            get { return _vergiKalemi; }
            set { _vergiKalemi = value; }
        }
        public SabitTanitimlar.Lib.CLib.SbtBolgeCL Bolge
        {
            get { return _bolge; }
            set { _bolge = value; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public string OdemeEmriAciklamasi
        {
            get { return _odemeEmriAciklamasi; }
            set { _odemeEmriAciklamasi = value; _kolonAdi = "ODEMEEMRIACIKLAMASI"; }
        }
        public string FirmaYetkiliAciklamasi
        {
            get { return _firmaYetkiliAciklamasi; }
            // The staged key is FIRMAYETACIKLAMASI, which differs from the property name; use that
            // key with SetDegisenlerBosalt or DegisenObje.
            set { _firmaYetkiliAciklamasi = value; _kolonAdi = "FIRMAYETACIKLAMASI"; }
        }
        public int TebligatTekrari
        {
            get { return _tebligatTekrari; }
            set { _tebligatTekrari = value; _kolonAdi = "TEBLIGATTEKRARI"; }
        }
        public int OlulereGonderme
        {
            get { return _olulereGonderme; }
            set { _olulereGonderme = value; _kolonAdi = "OLULEREGONDERME"; }
        }
        public long SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            // Only this id, not the VergiKalemi object, can be recorded as a column value.
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
        }
        public long SbtBolgeId
        {
            get { return _sbtBolgeId; }
            set { _sbtBolgeId = value; _kolonAdi = "SBTBOLGEID"; }
        }
        public string IletisimBilgileri
        {
            get { return _iletisimBilgileri; }
            set { _iletisimBilgileri = value; _kolonAdi = "ILETISIMBILGILERI"; }
        }
        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the field, so any staged name survives. An existing upper-cased
        /// key is kept with a null value; a missing key is not added; a null argument throws on
        /// ToUpper.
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
        /// Must follow exactly one tracked setter. Example: TebligatTekrari = 2 then
        /// SetDegisenler(2) stores TEBLIGATTEKRARI -&gt; 2; the stored value is param, so passing a
        /// different value records that instead.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing before adding lets a column be recorded again with a new value rather than
            // making Add throw.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Reset so that a later call with no new setter cannot record under a stale name.
            _kolonAdi = "";
        }

        public void GetBosalt(string _kolonAdi)
        {

            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }

        }

        public String GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The filter always uses _id. Example: Id = 40 gives "Update BVKTEBODEMEEMRIPARAMETRE
            // SET <fragment> Where ID = 40".
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() + "";
            return _sorgu;
        }
        public String GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // The column list and values come from SqlVtIslem.GetInsert; this line only adds the
            // INSERT prefix and table name.
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;
            return _sorgu;
        }
        public string GetLog()
        {
            string _sorgu = "";
            // Hands the current change set to the helper and returns its text as is.
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sorgu;
        }
        #endregion

    }
}
