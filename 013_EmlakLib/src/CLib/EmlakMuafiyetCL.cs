/*
 * Holds one row of the BVKEMLAKMUAFIYET table and builds SQL text from the columns marked as
 * changed. It uses the same flow as the other classes here: a property setter marks its column as
 * pending, SetDegisenler records that column with a value in _degisenObje, and GetUpdate,
 * GetInsert and GetLog pass the dictionary to SqlVtIslem. Unlike EmlakGenelParametreCL, the table
 * name can be changed through TabloAdi.
 */
using System;
using System.Collections.Generic;
namespace Emlak.Lib.CLib
{
    public class EmlakMuafiyetCL
    {
        /// <summary>
        /// _duzenlemeVtTarihi has no property and is not read by any member here.
        /// </summary>
        DateTime? _duzenlemeTarihi, _duzenlemeVtTarihi;
        string _logIslemNo;
        DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        bool _kayitVarmi = false,_kayitEdildimi = false , _iptalEdildimi = false;
        /// <summary>
        /// _tabloAdi starts as BVKEMLAKMUAFIYET, but TabloAdi can replace it. GetUpdate and
        /// GetInsert use whatever value it holds when they are called.
        /// </summary>
        string _log = "", _sonucAciklama = "" , _kolonAdi = "" , _tabloAdi = "BVKEMLAKMUAFIYET";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// The long keys and user ids default to 0 until they are set. The Id value feeds the WHERE
        /// clause of GetUpdate.
        /// </summary>
        long _id = 0 , _islemNo = 0, _beyanId = 0, _muafiyetId = 0, _duzenleyenKullaniciId = 0, _ilkKayitKullaniciId = 0 , _sonKayitKullaniciId = 0 , _linkId = 0 ;
        int _yili = 0, _gecerlilikYili = 0 ;
        string _duzenleyenKullaniciAdi = "" , _aciklama="";
        public EmlakMuafiyetCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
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
        /// <summary>
        /// Setting this changes the table named by later GetUpdate and GetInsert calls. It does not
        /// affect changes that are already recorded.
        /// </summary>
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
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public long IslemNo
        {
            get { return _islemNo; }
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }
        public long BeyanId
        {
            get { return _beyanId; }
            // The recorded column is BVKBEYANID, not BEYANID.
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        public long MuafiyetId
        {
            get { return _muafiyetId; }
            // The recorded column is SBTMUAFIYETID.
            set { _muafiyetId = value; _kolonAdi = "SBTMUAFIYETID"; }
        }
        public DateTime? DuzenlemeTarihi
        {
            get { return _duzenlemeTarihi; }
            set { _duzenlemeTarihi = value; _kolonAdi = "DUZENLEMETARIHI"; }
        }
        public long DuzenleyenKullaniciId
        {
            get { return _duzenleyenKullaniciId; }
            set { _duzenleyenKullaniciId = value; _kolonAdi = "DUZENLEYENKULLANICIID"; }
        }
        /// <summary>
        /// Unlike the other data properties, this setter marks no column. A SetDegisenler call
        /// right after it records the previous pending column, or nothing if none is pending.
        /// </summary>
        public string DuzenleyenKullaniciAdi
        {
            get { return _duzenleyenKullaniciAdi; }
            set { _duzenleyenKullaniciAdi = value; }
        }
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public int GecerlilikYili
        {
            get { return _gecerlilikYili; }
            set { _gecerlilikYili = value; _kolonAdi = "GECERLILIKYILI"; }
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
        /// Empties all recorded changes. Neither GetUpdate nor GetInsert does this, so call it
        /// before reusing the object for another row.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field. An existing key keeps its place with a null value, and a
        /// missing key stays missing.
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
        /// Pairs the pending column with param, replaces any earlier entry for that column, and
        /// clears the pending name. For example, Aciklama = "x" then SetDegisenler("x") stores
        /// {"ACIKLAMA": "x"}.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Builds UPDATE text for the current TabloAdi, limited to recorded columns and keyed by
        /// the current _id.
        /// </summary>
        public string GetUpdate()
        {
            string _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update " + _tabloAdi + " SET " + _sql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);
            return _sql;
        }
        /// <summary>
        /// Builds INSERT text from the recorded columns only. Setting a property without calling
        /// SetDegisenler leaves that column out.
        /// </summary>
        public string GetInsert()
        {
            string _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO " + _tabloAdi + " " + _sql;
            return _sql;
        }
        public string GetLog()
        {
            string _result = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _result;
        }
    }
}
