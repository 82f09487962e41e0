/*
 * Records which columns of a BVKBEYANDETAYYATLIMANELK row a caller has changed and builds insert,
 * update and log SQL text from them. Setting a property only stages its column name;
 * SetDegisenler(value) then commits the name and value to _degisenObje. Each assignment must
 * therefore be followed by that call before the next assignment. The SQL methods hand the map to
 * SqlVtIslem and wrap the result with the table name, and updates select rows by the _beyanId
 * field.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    public class BvkBeyanDetayYatLimanElektrikCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private string _log = "";
        /// <summary>
        /// Always empty or one of the upper-case column literals from the setters. SetDegisenler
        /// empties it after each use.
        /// </summary>
        private string _kolonAdi = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "BVKBEYANDETAYYATLIMANELK";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _beyanId = 0;
        private DateTime? _tahakkukTarihi;
        private DateTime? _asilEvrakTarihi;
        private long _ilkEndex = 0;
        private long _sonEndex = 0;
        /// <summary>
        /// Sarfiyat and Tutar are stored as given. Nothing in this class derives them from
        /// IlkEndex, SonEndex or BirimUcreti, so callers must record values that agree with each
        /// other.
        /// </summary>
        private long _sarfiyat = 0;
        private decimal _birimUcreti = 0;
        private decimal _tutar = 0;
        private int _taksitSayisi = 0;

        private string _logIslemNo="";
        private long _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkBeyanDetayYatLimanElektrikCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }
        #region Get Set
        /// <summary>
        /// These four members do not touch _kolonAdi, so they never become recorded columns and do
        /// not affect the generated SQL.
        /// </summary>
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string TabloAdi { get { return _tabloAdi; } set { _tabloAdi = value; } }
        /// <summary>
        /// Replacing the map sends later SetDegisenler calls to the new dictionary, and the SQL
        /// builders then read the new one.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }
        public long BeyanId { get { return _beyanId; } set { _beyanId = value; _kolonAdi = "BVKBEYANID"; } }
        public DateTime? TahakkukTarihi { get { return _tahakkukTarihi; } set { _tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI"; } }
        public DateTime? AsilEvrakTarihi { get { return _asilEvrakTarihi; } set { _asilEvrakTarihi = value; _kolonAdi = "ASILEVRAKTARIHI"; } }
        public long IlkEndex { get { return _ilkEndex; } set { _ilkEndex = value; _kolonAdi = "ILKENDEX"; } }
        public long SonEndex { get { return _sonEndex; } set { _sonEndex = value; _kolonAdi = "SONENDEX"; } }
        public long Sarfiyat { get { return _sarfiyat; } set { _sarfiyat = value; _kolonAdi = "SARFIYAT"; } }
        public decimal BirimUcreti { get { return _birimUcreti; } set { _birimUcreti = value; _kolonAdi = "BIRIMUCRETI"; } }
        public decimal Tutar { get { return _tutar; } set { _tutar = value; _kolonAdi = "TUTAR"; } }
        public int TaksitSayisi { get { return _taksitSayisi; } set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; } }
        public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        #endregion

        #region Degisenler
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();

            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // Removing and re-adding keeps the key, so the column still takes part in the
                // generated statements, now with a null value.
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a repeated call for the same column overwrite it. TahakkukTarihi
            // set twice, each followed by SetDegisenler, leaves one TAHAKKUKTARIHI entry holding
            // the second date.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the pending name means a SetDegisenler call without a fresh property
            // assignment stores nothing.
            _kolonAdi = "";
        }
        #endregion

        #region Query
        public string GetUpdate()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetUpdate(_degisenObje);

            sqlstr = "Update " + _tabloAdi + " SET " + sqlstr +
                     " Where BVKBEYANID = " + ObjeDonustur.KentLong(_beyanId);

            return sqlstr;
        }

        public string GetInsert()
        {
            string sqlstr = "";

            sqlstr = SqlVtIslem.GetInsert(_degisenObje);

            // Only columns present in the map appear, so a field never recorded, such as _beyanId,
            // is not part of the insert text.
            sqlstr = "Insert INTO " + _tabloAdi + " " + sqlstr;

            return sqlstr;
        }

        public string GetLog()
        {
            string sqlstr = SqlVtIslem.GetLog(_degisenObje);

            return sqlstr;
        }



        #endregion
    }
}
