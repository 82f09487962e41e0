/*
 * Holds one row of the SBTBEYANTIPIVERGIKALEMI table linking a BeyanTipi value to an
 * SbtVergiKalemiId, and builds Insert, Update and log text from the columns marked as changed.
 * Column setters store the value and leave the column name for SetDegisenler, which files the
 * given value in _degisenObje. Setting BeyanTipi also fills BeyanTipiAdi through
 * GelirBeyanTipleri. BeyanTipiAdi, VergiKalemi and IptalOnayi hold data that never becomes a
 * column. The SQL and log builders read only the dictionary, which stays filled until
 * SetDegisenlerBosalt() clears it.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtBeyanTipiVergiKalemiCL
    {
        #region Private Değişkenler ...
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTBEYANTIPIVERGIKALEMI";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _beyanTipi = 0;
        private string _beyanTipiAdi = "";
        private long _sbtVergiKalemiId = 0;
        /// <summary>
        /// Starts as a new SbtVergiKalemiCL rather than null; it has no column, so only
        /// SbtVergiKalemiId is written.
        /// </summary>
        private SbtVergiKalemiCL _vergiKalemi = new SbtVergiKalemiCL();
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private bool _iptalOnayi = false;
        #endregion

        public SbtBeyanTipiVergiKalemiCL()
        {
            this._kayitVarmi = false;
            this._iptalOnayi = false;
            this.SetDegisenlerBosalt();
        }

        #region Public Değişkenler ...

        

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public bool IptalOnayi
        {
            get { return _iptalOnayi; }
            set { _iptalOnayi = value; }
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
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID";}
        }
        /// <summary>
        /// The setter also overwrites BeyanTipiAdi with the name GelirBeyanTipleri gives for the
        /// value converted by KentInt, so any name set earlier is replaced; setting BeyanTipiAdi
        /// afterwards keeps the later text.
        /// </summary>
        public long BeyanTipi
        {
            get { return _beyanTipi; }
            set 
            { 
                _beyanTipi = value;
                _kolonAdi = "BEYANTIPI";
                _beyanTipiAdi = new GelirBeyanTipleri().GelirBeyanTipiAdi(_beyanTipi.KentInt());
            }
        }
        /// <summary>
        /// Setting it leaves the pending column name alone, so it can sit between BeyanTipi and
        /// SetDegisenler without changing which column is recorded.
        /// </summary>
        public string BeyanTipiAdi
        {
            get { return _beyanTipiAdi; }
            set 
            { 
                _beyanTipiAdi = value; 
            }
        }
        public long SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID";}
        }

        public SbtVergiKalemiCL VergiKalemi
        {
            get { return _vergiKalemi; }
            set { _vergiKalemi = value; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO";}
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID";}
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID";}
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI";}
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI";}
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID";}
        }
        #endregion
        #region Nesne Metodları ...
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field; a recorded column keeps its key with a null value, and an
        /// unrecorded one is ignored.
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
        /// Records the argument under the pending name, then clears the name. For example,
        /// BeyanTipi = 3 then SetDegisenler(3) records BEYANTIPI with 3, and a second SetDegisenler
        /// with no setter in between adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The table comes from _tabloAdi and the row from the _id field via KentLong, so ID need
        /// not be recorded.
        /// </summary>
        public string GetUpdate()
        {
            string _query = "";
            _query = SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update " + _tabloAdi + " SET " + _query + " Where ID = " + _id.KentLong();
            return _query;
        }
        /// <summary>
        /// Uses the same dictionary as GetUpdate; after one statement, SetDegisenlerBosalt() is
        /// needed before building another.
        /// </summary>
        public string GetInsert()
        {
            string _query = "";
            _query = SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO "+_tabloAdi+" " + _query;
            return _query;
        }
        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);            
        }
        #endregion
    }
}
