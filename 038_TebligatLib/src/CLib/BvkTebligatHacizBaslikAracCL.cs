/*
 * Holds one vehicle row as typed fields and builds SQL text that writes only the columns the
 * caller has marked as changed. Each column property's setter stores its value and records its
 * column name in _kolonAdi. The caller then passes the same value to SetDegisenler, which files it
 * in _degisenObje under that name and clears the pending name. GetInsert and GetUpdate hand that
 * dictionary to SqlVtIslem and wrap the returned text with the table name; GetUpdate also appends
 * an ID filter built from _id.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace Tebligat.Lib.CLib
{
    [Serializable]
    public class BvkTebligatHacizBaslikAracCL
    {
        #region Definitions

        /// <summary>
        /// Status flags that start false in the constructor; no method in this class reads or
        /// changes them, so their meaning rests entirely on callers.
        /// </summary>
        private bool _kayitVarmi, _kayitEdildimi, _iptalEdildimi;
        private string _log;
        /// <summary>
        /// Exposed read-only through TabloAdi, but GetInsert and GetUpdate spell the same table
        /// name as literal text, so a rename has to change all three places.
        /// </summary>
        private string _tabloAdi = "BVKTEBHACIZARAC";
        /// <summary>
        /// Maps column names to the values to write. Only columns routed through SetDegisenler ever
        /// appear here, so assigning a property alone puts nothing into the generated SQL.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// Column name of the property set most recently, waiting to be consumed by SetDegisenler.
        /// It is null until a setter runs and "" after each SetDegisenler call.
        /// </summary>
        private string _kolonAdi;

        private long _id;
        private long _bvkTebligatBaslikId;
        private int _plaka1;
        private string _plaka2;
        private string _plaka3;
        private string _aciklama;
        private string _hacizNo;
        private DateTime? _haczinVerildigiTarihi;
        private DateTime? _haczinKaldirildigiTarihi;
        private string _logIslemNo;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId;

        #endregion

        #region Create And Dispose
        /// <summary>
        /// The field initializer has already created an empty dictionary, so the Clear here starts
        /// the object with no pending changes either way.
        /// </summary>
        public BvkTebligatHacizBaslikAracCL()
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

        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public Int64 Id
        {
            get { return _id; }
            // Besides recording "ID" as a pending column, this value is what GetUpdate puts in its
            // WHERE clause, whether or not SetDegisenler is called afterwards.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public Int64 BvkTebligatHacizBaslikId
        {
            get { return _bvkTebligatBaslikId; }
            set { _bvkTebligatBaslikId = value; _kolonAdi = "BVKTEBHACIZBASLIKID"; }
        }
        public Int32 Plaka1
        {
            get { return _plaka1; }
            set { _plaka1 = value; _kolonAdi = "PLAKA1"; }
        }
        public string Plaka2
        {
            get { return _plaka2; }
            set { _plaka2 = value; _kolonAdi = "PLAKA2"; }
        }
        public string Plaka3
        {
            get { return _plaka3; }
            set { _plaka3 = value; _kolonAdi = "PLAKA3"; }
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
        /// Drops every pending change, so a later GetInsert or GetUpdate carries only columns
        /// recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Resets the stored value of an already recorded column to null; names not yet in the
        /// dictionary are ignored, so this can never add a column. The parameter hides the field,
        /// so the pending column name is left as it was.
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
        /// Call this right after exactly one property setter. After Plaka2 = "34",
        /// SetDegisenler("34") stores {"PLAKA2": "34"} and resets the pending name to "". Setting
        /// two properties first keeps only the second name, and a second call with no setter in
        /// between finds length 0 and adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // The existing key is removed first because Dictionary.Add throws on a duplicate key;
            // setting the same column twice therefore keeps the newer value.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region Vt İşlemler

        /// <summary>
        /// With Id = 42, the result is "Update BVKTEBHACIZARAC SET " + the SqlVtIslem text + "
        /// Where ID = 42". The filter comes from _id after it passes through ObjeDonustur.KentLong.
        /// </summary>
        public String GetUpdate()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetUpdate(_degisenObje);
            _sqlData = "Update BVKTEBHACIZARAC SET " + _sqlData + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlData;
        }

        /// <summary>
        /// Only the table name is added here; the column list and values come entirely from
        /// SqlVtIslem.GetInsert and the current dictionary.
        /// </summary>
        public String GetInsert()
        {
            string _sqlData = "";
            _sqlData = SqlVtIslem.GetInsert(_degisenObje);
            _sqlData = "Insert INTO BVKTEBHACIZARAC " + _sqlData;
            return _sqlData;
        }

        /// <summary>
        /// Passes the same pending-change dictionary to SqlVtIslem.GetLog and returns its text
        /// unchanged, without a table name.
        /// </summary>
        public String GetLog()
        {
            string _sqlData = SqlVtIslem.GetLog(_degisenObje);
            return _sqlData;
        }

        #endregion
    }
}
