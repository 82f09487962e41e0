/*
 * Records column changes for one row of the BVKBEYANDETAYREKLAM table and turns them into SQL
 * text. Each property setter stores its value and puts the matching column name in _kolonAdi. A
 * following SetDegisenler call files the value it is given under that name in _degisenObje and
 * then clears the name. GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem and
 * wrap the result, and updates are keyed on the BeyanId property.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using Kent.Common;

namespace Reklam.Lib.CLib
{
    public class BvkBeyanDetayReklamCL
    {
        private Nullable<DateTime> _uygunlukBelgesiTarihi; private Nullable<DateTime> _tutanakTarihi; private Nullable<DateTime> _yerindeKontrolTarihi; private Nullable<DateTime> _ilkKayitTarihi; private Nullable<DateTime> _sonKayitTarihi; private bool _kayitVarmi = false; private bool _kayitEdildimi = false;
        /// <summary>
        /// _kolonAdi holds the column name of the most recently set property and is emptied by
        /// SetDegisenler. _tabloAdi is the table that every generated statement names unless
        /// TabloAdi is changed.
        /// </summary>
        private string _log = ""; private string _kolonAdi = ""; private string _sonucAciklama = ""; private string _tabloAdi = "BVKBEYANDETAYREKLAM";
        /// <summary>
        /// Maps a column name to its pending value. Only entries added here reach the generated
        /// SQL, so a property that is set without a following SetDegisenler call is left out.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _beyanId = 0; private long _uygunlukBelgesiNo = 0; private long _tutanakNo = 0; private int _beyanYerindeKontrolEdildimi = 0; private string _yerindeKontrolAciklama = ""; private long _caddeId = 0; private string _logIslemNo = ""; private long _ilkKayitKullaniciId = 0; private long _sonKayitKullaniciId = 0; private long _linkId = 0;


        public BvkBeyanDetayReklamCL()
        {
            this._kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string TabloAdi { get { return _tabloAdi; } set { _tabloAdi = value; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        /// <summary>
        /// If two column properties are set before one SetDegisenler call, only the second is
        /// recorded, because each setter overwrites _kolonAdi.
        /// </summary>
        public long BeyanId { get { return _beyanId; } set { _beyanId = value; _kolonAdi = "BVKBEYANID"; } }
        public Nullable<DateTime> UygunlukBelgesiTarihi { get { return _uygunlukBelgesiTarihi; } set { _uygunlukBelgesiTarihi = value; _kolonAdi = "UYGUNLUKBELGESITARIHI"; } }
        public long UygunlukBelgesiNo { get { return _uygunlukBelgesiNo; } set { _uygunlukBelgesiNo = value; _kolonAdi = "UYGUNLUKBELGESINO"; } }
        public Nullable<DateTime> TutanakTarihi { get { return _tutanakTarihi; } set { _tutanakTarihi = value; _kolonAdi = "TUTANAKTARIHI"; } }
        public long TutanakNo { get { return _tutanakNo; } set { _tutanakNo = value; _kolonAdi = "TUTANAKNO"; } }
        public int BeyanYerindeKontrolEdildimi { get { return _beyanYerindeKontrolEdildimi; } set { _beyanYerindeKontrolEdildimi = value; _kolonAdi = "BEYANYERINDEKONTROLEDILDIMI"; } }
        public Nullable<DateTime> YerindeKontrolTarihi { get { return _yerindeKontrolTarihi; } set { _yerindeKontrolTarihi = value; _kolonAdi = "YERINDEKONTROLTARIHI"; } }
        public string YerindeKontrolAciklama { get { return _yerindeKontrolAciklama; } set { _yerindeKontrolAciklama = value; _kolonAdi = "YERINDEKONTROLACIKLAMA"; } }
        public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public Nullable<DateTime> IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public Nullable<DateTime> SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        public void SetDegisenlerBosalt() { _degisenObje.Clear(); }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so the given name is used. An existing entry
        /// for that name keeps its key but its value becomes null, and a name that was never
        /// recorded stays absent.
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
        /// Stores param, not the property's value, under the pending column name. After BeyanId =
        /// 42 and SetDegisenler(42L), the dictionary holds BVKBEYANID → 42. A repeated column
        /// replaces its old entry, and a call with no pending name adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                this._degisenObje.Remove(this._kolonAdi);
            if (_kolonAdi.Length > 0)
                this._degisenObje.Add(this._kolonAdi, param);
            this._kolonAdi = "";
        }
        public string GetUpdate() {
            string _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE value comes from the _beyanId field after ObjeDonustur.KentLong, not from
            // the dictionary. BeyanId must therefore be assigned even when it was never recorded
            // as a change.
            _sql = "Update " + this._tabloAdi + " SET " + _sql + " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId).ToString();
            return _sql;
        }
        public string GetInsert()
        {
            string _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            // Only the dictionary's columns are inserted, so fields that never went through
            // SetDegisenler do not appear.
            _sql = "Insert INTO " + this._tabloAdi + " " + _sql;
            return _sql;
        }
        public string GetLog() {
            string _sql = SqlVtIslem.GetLog(_degisenObje);
            return _sql;
        }

    }

}
