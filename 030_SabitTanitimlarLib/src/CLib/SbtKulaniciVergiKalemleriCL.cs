/*
 * Holds one row of the SBTKULANICIVERGIKALEMI table pairing a KullaniciId with an
 * SbtVergiKalemiId, plus state flags, and turns the columns marked as changed into Insert, Update
 * or log text. A column setter stores its value and remembers the column name. SetDegisenler then
 * records the value it is given under that name in _degisenObje and forgets the name. The flags,
 * Log, SonucAciklama and the attached VergiKalemi object never set a column name and are not
 * written. Unlike the other classes here, it carries no Serializable attribute.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtKulaniciVergiKalemleriCL
    {
        #region Private Değişkenler ...
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// GetUpdate and GetInsert also use this field, so this string is the single place the
        /// table name is set.
        /// </summary>
        private string _tabloAdi = "SBTKULANICIVERGIKALEMI";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _kullaniciId = 0;
        private long _sbtvergikalemiId = 0;
        /// <summary>
        /// An attached object kept apart from the id; changing one does not update the other.
        /// </summary>
        private SbtVergiKalemiCL _vergiKalemi = new SbtVergiKalemiCL();
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private bool _iptalOnayi = false;
        #endregion

        public SbtKulaniciVergiKalemleriCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;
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
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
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
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Exposes the live dictionary, so callers can add or remove entries directly and bypass
        /// SetDegisenler's pairing with a setter.
        /// </summary>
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
        public long KullaniciId
        {
            get { return _kullaniciId; }
            set { _kullaniciId = value; _kolonAdi = "KULLANICIID";}
        }
        public long SbtVergiKalemiId
        {
            get { return _sbtvergikalemiId; }
            set { _sbtvergikalemiId = value; _kolonAdi = "SBTVERGIKALEMIID";}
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
        /// The parameter hides the field. A recorded column stays with a null value, so it still
        /// appears in the next statement; unknown names are ignored, and null throws at ToUpper.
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
        /// Example: KullaniciId = 4 then SbtVergiKalemiId = 9, then SetDegisenler(9), records only
        /// SBTVERGIKALEMIID with 9; call it after each setter to record both. Passing a value other
        /// than the field's writes that value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Matched on the _id field via KentLong; the change list is left intact afterwards.
        /// </summary>
        public string GetUpdate()
        {
            string _query = "";
            _query = SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update " + _tabloAdi + " SET " + _query + " Where ID = " + _id.KentLong();
            return _query;
        }
        /// <summary>
        /// Inserts the recorded columns only; an empty list passes an empty dictionary to
        /// SqlVtIslem.
        /// </summary>
        public string GetInsert()
        {
            string _query = "";
            _query = SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO "+_tabloAdi+" " + _query;
            return _query;
        }
        /// <summary>
        /// Reads the same change list as the SQL, so run it before SetDegisenlerBosalt() empties
        /// the list.
        /// </summary>
        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);            
        }
        #endregion
    }
}
