/*
 * Represents one row of the BVKBEYANTIBBIATIK table and records which columns were changed, so
 * that SQL text can be built from them. Each column setter stores its value and leaves that
 * column's name pending in _kolonAdi. A later SetDegisenler call moves the name and a value into
 * _degisenObje and clears the pending name. GetInsert, GetUpdate and GetLog all build their text
 * from that dictionary through SqlVtIslem, so only columns recorded this way appear in their
 * output.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// Serializable, so the change dictionary and any pending column name are serialized with the
    /// row values.
    /// </summary>
    [Serializable]
    public class BvkBeyanDetayTibbiAtikCL
    {
        private string _logIslemNo;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Holds the column named by the most recent column setter, and stays set until
        /// SetDegisenler consumes it.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// This is the table name used by GetInsert and GetUpdate. The public TabloAdi setter can
        /// point both statements at another table.
        /// </summary>
        private string _tabloAdi = "BVKBEYANTIBBIATIK";

        /// <summary>
        /// Maps column name to recorded value. A column recorded twice keeps only its latest value,
        /// because SetDegisenler removes the old key first.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _beyanId = 0;
        private int _sira = 0;
        private decimal _gunKg = 0;

        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #region constr

        /// <summary>
        /// Starts with no recorded changes and KayitVarmi false.
        /// </summary>
        public BvkBeyanDetayTibbiAtikCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        #endregion
        #region properties
        /// <summary>
        /// The flag and text properties up to DegisenObje do not touch _kolonAdi. Setting them
        /// records nothing and does not clear a column left pending by an earlier setter.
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
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        /// <summary>
        /// The backing field is _sira, but the recorded column is GUNSIRA.
        /// </summary>
        public int GunSira
        {
            get { return _sira; }
            set { _sira = value; _kolonAdi = "GUNSIRA"; }
        }
        public decimal GunKg
        {
            get { return _gunKg; }
            set { _gunKg = value; _kolonAdi = "GUNKG"; }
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
        #endregion
        #region fonksiyonlar

        /// <summary>
        /// Drops every recorded change, so the next GetInsert or GetUpdate only includes columns
        /// recorded after this call.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so only the passed key is looked at. If
        /// that key is present, its value is replaced with null and the column stays in the
        /// dictionary. If it is absent, nothing is added.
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
        /// Example: after GunKg = 12.5 the pending name is GUNKG. SetDegisenler(12.5m) drops any
        /// earlier GUNKG entry, adds GUNKG with 12.5 and empties the pending name. The recorded
        /// value is param as passed, not read back from the property.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name means no column setter ran since the last call, so nothing is
            // added.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing here means a second call with no setter in between records nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// The SET part comes from the recorded changes only. The WHERE clause always uses the
        /// current Id, whether or not ID was itself recorded.
        /// </summary>
        public string GetUpdate( )
        {
            string sqlRes = "";
            sqlRes = SqlVtIslem.GetUpdate(_degisenObje);
            sqlRes = "Update " + _tabloAdi + " SET " + sqlRes + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sqlRes;
        }

        /// <summary>
        /// Columns that never went through SetDegisenler are absent from the INSERT.
        /// </summary>
        public string GetInsert( )
        {
            string sqlRes = "";
            sqlRes = SqlVtIslem.GetInsert( _degisenObje);
            sqlRes = "Insert INTO " + _tabloAdi + " " + sqlRes;
            return sqlRes;
        }

        /// <summary>
        /// Returns SqlVtIslem's text for the same dictionary, with no table name or Id added.
        /// </summary>
        public string GetLog( )
        {
            string sqlRes = SqlVtIslem.GetLog(_degisenObje);
            return sqlRes;
        }
        #endregion
    }
}
