/*
 * Holds one row of the SBTGOREVSINIFI table and builds SQL text from the columns marked as
 * changed. A property setter stores the value and sets _kolonAdi to its column name.
 * SetDegisenler(value), called right after, records that name and value in _degisenObje and resets
 * the name. GetUpdate, GetInsert and GetLog hand the dictionary to SqlVtIslem and add the table
 * name, so they reflect only what was recorded before they ran.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BelmeRo.Lib.Vt;
using Kent.Common;
namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// Tablo Adi : SBTGOREVSINIFI
    /// </summary>
    [Serializable]
    public class SbtGorevSinifiCL
    {
        /// <summary>
        /// Flags and text kept for whoever uses the object. After the constructor, no method here
        /// reads or sets them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// The fields already hold these values from their initializers. The result is a new object
        /// whose change dictionary is empty.
        /// </summary>
        public SbtGorevSinifiCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region Sistem Özellikleri

        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }
        public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
            }
        }

        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
        public string SonucAciklama
        {
            get
            {
                return _sonucAciklama;
            }
            set
            {
                _sonucAciklama = value;
            }
        }
        #endregion

        #region Table Propertyleri
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// Holds a single pending column name, written by every setter and emptied by
        /// SetDegisenler. Two setters before one SetDegisenler call leave only the second name.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTGOREVSINIFI";
        /// <summary>
        /// Maps upper-case column names to the values given to SetDegisenler. It is the sole input
        /// of GetUpdate, GetInsert and GetLog, so unrecorded property changes never reach their
        /// output.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Setting this swaps the dictionary that every later call uses. There is no null check.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        private long _id = 0;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // ID becomes the pending column here. A SetDegisenler call right after it adds ID
                // to the changed columns, while GetUpdate's WHERE part reads _id regardless.
                _kolonAdi = "ID";
            }
        }
        private long _kodu = 0;
        public long Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value;
                // KODU and ADI are the keys recorded for Kodu and Adi when SetDegisenler follows
                // the setter.
                _kolonAdi = "KODU";
            }
        }
        private string _adi = "";
        public string Adi
        {
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }
        private string _logIslemNo = "";
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        private long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        private long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        private long _linkId = 0;
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        #endregion

        #region SetDegisenler
        public void SetDegisenlerBosalt()
        {
            // Forgets all recorded columns. Later Get calls see an empty change set until
            // SetDegisenler runs again.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Verilen kolon degisenler dictionary dizisinde varsa degeri null yapilir.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // This parameter hides the field of the same name, so the pending column is
            // unaffected. ToUpper is culture-sensitive and fails on null, so pass names already in
            // upper case.
            _kolonAdi = _kolonAdi.ToUpper();
            // A missing column stays missing. A recorded one keeps its key but its value becomes
            // null, so it is still part of what the Get methods pass on.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// SetDegisenler Fonksiyonu Tek bir Parameter icin
        /// Guncelleme yapilmak istene bir parametre yolandiginda bu parametre,
        /// Objenin referansindaki degisenler dictionary dizisine ekleniyor.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Example: after Kodu = 7, calling SetDegisenler(7) stores KODU -> 7 and empties the
            // pending name. The value stored is param, not the field.
            _kolonAdi = _kolonAdi.ToUpper();
            // Replacing rather than adding avoids a duplicate-key exception when the same column
            // is recorded again. The newest value wins.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // An empty pending name, meaning no setter since the last call, stores nothing and
            // silently drops param.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // One recording is allowed per setter call.
            _kolonAdi = "";
        }
        #endregion

        #region Methodlar
        /// <summary>
        /// _degisenObje deki degisiklikler icin Update Sql hazırlar.
        /// </summary>
        public string GetUpdate()
        {
            string _retSql = "";
            // The SET text comes from SqlVtIslem.GetUpdate over the recorded columns. The whole
            // string is "Update SBTGOREVSINIFI SET <that text> Where ID = <ObjeDonustur.KentLong
            // of _id>", so Id must already identify the row.
            _retSql = SqlVtIslem.GetUpdate(_degisenObje);
            _retSql = "Update " + this.TabloAdi + " SET " + _retSql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _retSql;
        }
        /// <summary>
        /// _degisenObje deki degisiklikler icin Insert Sql hazırlar.
        /// </summary>
        public string GetInsert()
        {
            string _retSql = "";

            // The text from SqlVtIslem.GetInsert is appended after "Insert INTO SBTGOREVSINIFI ".
            // It includes Id only if ID was recorded.
            _retSql = SqlVtIslem.GetInsert(_degisenObje);
            _retSql = "Insert INTO " + this.TabloAdi + " " + _retSql;
            return _retSql;
        }
        /// <summary>
        /// Loglarını Bulunduran String
        /// </summary>
        public string GetLog()
        {
            string _retSqlLOG = "";

            // Returned as produced from the change dictionary. The Log property is neither used
            // nor updated.
            _retSqlLOG = SqlVtIslem.GetLog(_degisenObje);
            return _retSqlLOG;
        }
        #endregion



    }
}
