/*
 * Represents one SBTVERGIGRUBU row and records which of its columns were given new values, so that
 * update, insert and log text can be produced from those changes alone. Setting a data property
 * remembers that property's column in _kolonAdi, and the next SetDegisenler call stores that
 * column with the supplied value in _degisenObje. The SQL builders read only _degisenObje and _id,
 * so values assigned through properties but never passed to SetDegisenler do not reach the
 * generated SQL.
 */
using System;
using System.Collections.Generic;


using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable]
    public class SbtVergiGrubuCL
    {
        private DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        private bool _kayitVarmi = false, _kayitEdildimi = false, _iptalEdildimi = false;
        /// <summary>
        /// _kolonAdi is a single pending slot shared by all setters, so the column is lost if
        /// another setter runs before SetDegisenler.
        /// </summary>
        private string _log = "", _sonucAciklama = "", _kolonAdi = "", _tabloAdi = "SBTVERGIGRUBU";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0, _kodu = 0;
        private String _adi = "";
        private String _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0, _sonKayitKullaniciId = 0, _linkId = 0;

        /// <summary>
        /// Every new instance starts with all three flags false and an empty change dictionary.
        /// </summary>
        public SbtVergiGrubuCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }
        #region Classa Ozel Alanlar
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
        /// Swapping in another dictionary makes later SetDegisenler calls and the builders use it;
        /// a null value makes them throw.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion Classa Ozel Alanlar
        #region Classa Ait Ozellikler
        public long Id
        {
            get { return _id; }
            // Setting Id also makes ID the pending column, so following it with SetDegisenler adds
            // ID to the changes.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        public String Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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
        #endregion Classa Ait Ozellikler
        #region Generic Metodlar
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Clears a recorded column's value to null but keeps its key; names are compared after
        /// upper-casing, so "adi" matches ADI, and an unrecorded name is ignored.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Order matters: set the property first, then call this with the value to record;
        /// recording twice for the same column keeps only the latest value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public String GetUpdate()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            // The table name is written into the text here rather than taken from _tabloAdi.
            _sql = "Update SBTVERGIGRUBU SET " + _sql + " Where ID = " + _id.KentLong().ToString();
            return _sql;
        }
        public String GetInsert()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            // Builds the INSERT from the recorded changes only, so a new row gets just the columns
            // passed to SetDegisenler.
            _sql = "Insert INTO SBTVERGIGRUBU " + _sql;
            return _sql;
        }
        public String GetLog()
        {
            // Produces the log entry from the same dictionary that the SQL builders use.
            String _logKayit = SqlVtIslem.GetLog(_degisenObje);
            return _logKayit;
        }
        #endregion Generic Metodlar
    }
}
