/*
 * Holds one bank row, with account, amount and instruction fields, and produces insert, update and
 * log SQL from only the columns the caller has flagged. A property setter keeps its value and
 * records its column name. SetDegisenler must follow at once to copy that value into _degisenObje,
 * and it resets the pending name. GetInsert and GetUpdate turn the dictionary into SQL through
 * SqlVtIslem; GetUpdate targets the row by _id. The status flags and Log are plain state that no
 * method here reads.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    [Serializable]
    public class BvkTebligatHacizBaslikBankaCL
    {
        #region Definitions

        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _log;
        /// <summary>
        /// The same name is written literally in GetUpdate and GetInsert, so this field and both
        /// statements must stay in step.
        /// </summary>
        private string _tabloAdi = "BVKTEBHACIZBANKA";
        /// <summary>
        /// Pending changes keyed by column name; values are stored as object, so the two decimal
        /// amounts and the nullable dates go in boxed as given.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// Pending column name: set by each column setter, cleared to "" by SetDegisenler, and null
        /// on a new instance.
        /// </summary>
        private string _kolonAdi;

        private long _id;
        private long _bvkTebligatBaslikId;
        private string _bankaAdi;
        private string _hesapNo;
        private string _ibanno;
        private string _sube;
        private string _aciklama;
        /// <summary>
        /// Decimal amount fields default to 0, and that default is not recorded as a change unless
        /// Tutar is assigned and SetDegisenler is called.
        /// </summary>
        private decimal _tutar;
        private string _hacizNo;
        private DateTime? _haczinVerildigiTarihi;
        private DateTime? _haczinKaldirildigiTarihi;
        private decimal _talimatTutar;
        private DateTime? _talimatTarihi;
        private string _talimatIlgi;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;




        #endregion

        #region Create And Dispose
        /// <summary>
        /// Starts with all three flags false and an empty change dictionary, so an instance
        /// describes no row and no edits until properties are set.
        /// </summary>
        public BvkTebligatHacizBaslikBankaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Methods

        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public Boolean IptalEdildimi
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

        /// <summary>
        /// Replacing the dictionary through this setter changes what every later GetInsert,
        /// GetUpdate and GetLog reads, since all three use the field directly.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public Int64 Id
        {
            get { return _id; }
            // Assigning Id both records "ID" as a pending column and fixes the row that GetUpdate
            // filters on.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public Int64 BvkTebligatHacizBaslikId
        {
            get { return _bvkTebligatBaslikId; }
            set { _bvkTebligatBaslikId = value; _kolonAdi = "BVKTEBHACIZBASLIKID"; }
        }
        public string BankaAdi
        {
            get { return _bankaAdi; }
            set { _bankaAdi = value; _kolonAdi = "BANKAADI"; }
        }
        public string HesapNo
        {
            get { return _hesapNo; }
            set { _hesapNo = value; _kolonAdi = "HESAPNO"; }
        }
        public string Ibanno
        {
            get { return _ibanno; }
            set { _ibanno = value; _kolonAdi = "IBANNO"; }
        }
        public string Sube
        {
            get { return _sube; }
            set { _sube = value; _kolonAdi = "SUBE"; }
        }
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        public string HacizNo
        {
            get { return _hacizNo; }
            set { _hacizNo = value; _kolonAdi = "HACIZNO"; }
        }
        public DateTime? HaczinVerildigiTarihi
        {
            get { return _haczinVerildigiTarihi; }
            set { _haczinVerildigiTarihi = value; _kolonAdi = "HACIZVERILDIGITARIHI"; }
        }
        public DateTime? HaczinKaldirildigiTarihi
        {
            get { return _haczinKaldirildigiTarihi; }
            set { _haczinKaldirildigiTarihi = value; _kolonAdi = "HACIZKALDIRILDIGITARIHI"; }
        }
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public decimal TalimatTutar
        {
            get { return _talimatTutar; }
            set { _talimatTutar = value; _kolonAdi = "TALIMATTUTAR"; }
        }
        public DateTime? TalimatTarihi
        {
            get { return _talimatTarihi; }
            // The column recorded here is "TALIMATTARIH", which is not spelled like the property,
            // so statements built from the dictionary use that name.
            set { _talimatTarihi = value; _kolonAdi = "TALIMATTARIH"; }
        }
        public string TalimatIlgi
        {
            get { return _talimatIlgi; }
            set { _talimatIlgi = value; _kolonAdi = "TALIMATILGI"; }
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

        #region SetDegisen Methods

        /// <summary>
        /// Empties the dictionary so the next generated statement contains only edits recorded
        /// after this point.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the stored value of one recorded column, so it stays in the statement with a null
        /// value. An unrecorded name is left out rather than added. The parameter hides the
        /// pending-name field, which this method does not touch.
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
        /// Files the value under the column named by the last setter. For example, Tutar = 150.00m
        /// followed by SetDegisenler(150.00m) gives {"TUTAR": 150.00m} and a pending name of "".
        /// The value stored is the argument, not the field, so the two can differ if the caller
        /// passes another value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // The old entry is removed before adding because Add rejects an existing key; the
            // latest value for a column wins.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        public String GetUpdate()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            // The text between SET and Where comes from SqlVtIslem.GetUpdate; the row is chosen
            // only by _id converted with ObjeDonustur.KentLong.
            _sqlData = "Update BVKTEBHACIZBANKA SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        public String GetInsert()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetInsert(_degisenObje);
            // Prefixes the insert clause built by SqlVtIslem with the table name; any column not
            // recorded in the dictionary is left out of the statement.
            _sqlData = "Insert INTO BVKTEBHACIZBANKA " + _sqlData;
            return _sqlData;
        }

        public String GetLog()
        {
            string _sqlData = SqlVtIslem.GetLog(_degisenObje);
            return _sqlData;
        }

        #endregion
    }
}
