/*
 * Holds one row of KIRAGENELPARAMETRE and builds SQL text from recorded changes, the same way as
 * the row classes beside it: a column setter names its column in _kolonAdi, SetDegisenler(value)
 * files name and value into _degisenObje, and GetInsert, GetUpdate and GetLog hand that dictionary
 * to SqlVtIslem. Unlike those classes, the table name cannot be changed and GetBosalt gives a
 * second way to null one recorded column. Updates are keyed on ID from the _id field.
 */
using System;
using System.Collections.Generic;

using BelmeRo;
using BelmeRo.Lib.Vt;

namespace Kira.Lib.CLib
{
    public class KiraGenelParametreCL
    {
        private System.Nullable<DateTime> _ilkKayitTarihi;
        private System.Nullable<DateTime> _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        /// <summary>
        /// Flag that no column setter touches, so it is never recorded in the change set.
        /// </summary>
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Fixed table name; TabloAdi has only a getter here, so every statement from this class
        /// targets this table.
        /// </summary>
        private string _tabloAdi = "KIRAGENELPARAMETRE";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _id = 0;
        private String _raporBaslik1 = "";
        private String _raporBaslik2 = "";
        private String _raporBaslik3 = "";
        private String _raporBaslik4 = "";
        private decimal _damgaorani = 0;
        /// <summary>
        /// Its column key, DAMGAVERGIKALEMIID, differs from the field and property names.
        /// </summary>
        private Int64 _damgaVergiKaleniId = 0;
        private String _tebligedenunvan = "";
        private String _tebligeden = "";
        private String _kirayaverenunvan = "";
        private String _kirayaveren = "";
        private Int64 _belediyebvksicilid = 0;
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        #region OZELLIKLER
        /// <summary>
        /// All three flags are reset to false and the change set emptied, which matches the
        /// initializer values.
        /// </summary>
        public KiraGenelParametreCL()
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
        /// <summary>
        /// Read-only, so the table cannot be redirected as it can in the other row classes.
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public String RaporBaslik1
        {
            get { return _raporBaslik1; }
            set { _raporBaslik1 = value; _kolonAdi = "RAPORBASLIK1"; }
        }
        public String RaporBaslik2
        {
            get { return _raporBaslik2; }
            set { _raporBaslik2 = value; _kolonAdi = "RAPORBASLIK2"; }
        }
        public String RaporBaslik3
        {
            get { return _raporBaslik3; }
            set { _raporBaslik3 = value; _kolonAdi = "RAPORBASLIK3"; }
        }
        public String RaporBaslik4
        {
            get { return _raporBaslik4; }
            set { _raporBaslik4 = value; _kolonAdi = "RAPORBASLIK4"; }
        }
        public decimal DamgaOrani
        {
            get { return _damgaorani; }
            set { _damgaorani = value; _kolonAdi = "DAMGAORANI"; }
        }
        /// <summary>
        /// The column key here is DAMGAVERGIKALEMIID.
        /// </summary>
        public Int64 DamgaVergiKaleniId
        {
            get { return _damgaVergiKaleniId; }
            set { _damgaVergiKaleniId = value; _kolonAdi = "DAMGAVERGIKALEMIID"; }
        }
        public String TebligedenUnvan
        {
            get { return _tebligedenunvan; }
            set { _tebligedenunvan = value; _kolonAdi = "TEBLIGEDENUNVAN"; }
        }
        public String Tebligeden
        {
            get { return _tebligeden; }
            set { _tebligeden = value; _kolonAdi = "TEBLIGEDEN"; }
        }
        public String Kirayaverenunvan
        {
            get { return _kirayaverenunvan; }
            set { _kirayaverenunvan = value; _kolonAdi = "KIRAYAVERENUNVAN"; }
        }
        public String Kirayaveren
        {
            get { return _kirayaveren; }
            set { _kirayaveren = value; _kolonAdi = "KIRAYAVEREN"; }
        }
        public Int64 Belediyebvksicilid
        {
            get { return _belediyebvksicilid; }
            set { _belediyebvksicilid = value; _kolonAdi = "BELEDIYEBVKSICILID"; }
        }
        public String LogIslemNo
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
        public System.Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public System.Nullable<DateTime> SonKayitTarihi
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
        #region "Degisen Kolanlari("+ _kolonAdi+")"
        /// <summary>
        /// Clears all recorded columns; call it between statements when the object is reused.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so the pending name is untouched. A recorded
        /// column keeps its key with a null value and is still passed on; absent names, including
        /// ones in other casing, are ignored.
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
        /// Files param under the pending column, overwriting an earlier entry for that column, and
        /// clears the name so a second call without a setter adds nothing. Example: setting
        /// RaporBaslik1 and then SetDegisenler("X") twice stores RAPORBASLIK1 with "X" once; the
        /// second call finds an empty name.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Does the same as SetDegisenlerBosalt(string): an existing column entry becomes null and
        /// stays in the change set, and any other name changes nothing.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        #endregion
        #region Data Base Islemleri
        /// <summary>
        /// For example it returns "Update KIRAGENELPARAMETRE SET " plus SqlVtIslem's fragment, then
        /// " Where ID = " and the text of KentLong(_id); the id is concatenated into the text, not
        /// bound as a parameter.
        /// </summary>
        public string GetUpdate()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetUpdate(_degisenObje);
            _sorgu = "Update " + _tabloAdi + " SET " + _sorgu + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return _sorgu;
        }
        /// <summary>
        /// The fragment from SqlVtIslem follows the table name directly, so it supplies the column
        /// list and values; no key is added here.
        /// </summary>
        public string GetInsert()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO " + _tabloAdi + " " + _sorgu;

            return _sorgu;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the change set without adding the table name.
        /// </summary>
        public string GetLog()
        {
            string _sorgu = "";

            _sorgu = SqlVtIslem.GetLog(_degisenObje);

            return _sorgu;
        }
        #endregion
    }
}
