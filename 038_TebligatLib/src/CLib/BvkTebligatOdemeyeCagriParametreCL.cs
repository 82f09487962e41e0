/*
 * Holds one row of BVKTEBODEMEYECAGRIPARAMETRE and builds INSERT and UPDATE text from only the
 * columns marked as changed. A tracked setter stores its value and stages its column name.
 * SetDegisenler then writes a value under that name into _degisenObje and clears the staged name.
 * The query methods give that dictionary to SqlVtIslem; GetUpdate also adds a WHERE on _id.
 * Recorded entries persist across queries until SetDegisenlerBosalt() is called.
 */
using System;
using System.Collections.Generic;

namespace Tebligat.Lib.CLib
{
    public class BvkTebligatOdemeyeCagriParametreCL
    {
        #region Public Degiskenler

        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        String _log = "";
        String _sonucAciklama = "";
        /// <summary>
        /// Staged column name; empty when no tracked setter has run since the last SetDegisenler.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "BVKTEBODEMEYECAGRIPARAMETRE";

        #endregion

        #region Degismis Objeler
        /// <summary>
        /// Holds upper-case column names and their recorded values; the only input to the query
        /// builders besides _id.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        #endregion


        #region Constructorlar

        public BvkTebligatOdemeyeCagriParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // Clears the change map so a new row starts with no recorded columns.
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

        /// <summary>
        /// Gives out the live map and lets a caller replace it; whatever instance is set here is
        /// the one the queries read.
        /// </summary>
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
            // The value is kept in the field, but it becomes part of a query only after
            // SetDegisenler records it.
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

        private long _id = 0;
        private string _genelAciklama = "";
        private string _iletisimBilgileri = "";
        private int _tebligatTekrari = 0;
        private long _linkId = 0;

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        public long Id
        {
            get { return _id; }
            // Id also feeds the WHERE clause of GetUpdate, independently of whether ID is
            // recorded.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public string GenelAciklama
        {
            get { return _genelAciklama; }
            set { _genelAciklama = value; _kolonAdi = "GENELACIKLAMA"; }
        }
        public string IletisimBilgileri
        {
            get { return _iletisimBilgileri; }
            set { _iletisimBilgileri = value; _kolonAdi = "ILETISIMBILGILERI"; }
        }
        public int TebligatTekrari
        {
            get { return _tebligatTekrari; }
            set { _tebligatTekrari = value; _kolonAdi = "TEBLIGATTEKRARI"; }
        }
        #endregion

        #region Methodlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Works on the argument, not the field of the same name. A present key is reset to null,
        /// an absent one is ignored, and null input throws on ToUpper.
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
        /// Pairs a value with the staged name. Example: IletisimBilgileri = "x" then
        /// SetDegisenler("x") stores ILETISIMBILGILERI -&gt; "x"; two setters before one call
        /// record only the second.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // The remove lets the latest value replace an earlier one, since Dictionary.Add throws
            // on an existing key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing here keeps a repeated call from recording under the previous name.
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
            // Example: Id = 9 produces "Update BVKTEBODEMEYECAGRIPARAMETRE SET <fragment> Where ID
            // = 9", the fragment coming from SqlVtIslem.GetUpdate.
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() + "";
            return _sorgu;
        }
        public String GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Only the INSERT prefix and table name are added to the helper's text.
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;
            return _sorgu;
        }

        public string GetLog()
        {
            string _sorgu = "";
            // Returns the helper's text for the current change map without adding anything.
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sorgu;
        }
        #endregion
    }
}
