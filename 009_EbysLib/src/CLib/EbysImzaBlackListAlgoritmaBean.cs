/*
 * Keeps one EBYSIMZABLACKLISTALGORITMA row with a name, audit fields and a link id, and records
 * which columns were set so SQL can be built from them. A column-backed setter leaves its column
 * name in _kolonAdi. SetDegisenler then copies that name with the given value into _degisenObje
 * and clears the name. GetUpdate and GetInsert wrap SqlVtIslem's output with the table name, and
 * GetLog returns SqlVtIslem's output directly. Properties must be set one at a time, each followed
 * by SetDegisenler, before any builder is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    [Serializable()]
    public class EbysImzaBlackListAlgoritmaBean
    {
        #region Degiskenler

        private long _id;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private Boolean _iptalEdildimi;
        private Boolean _kayitEdildimi;
        private Boolean _kayitVarmi;
        private long _linkId;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _sonKodu;
        private String _adi;
        /// <summary>
        /// The change set: an upper-case column name mapped to its recorded value, the only data
        /// the builders pass to SqlVtIslem.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Holds at most one column name, the one from the last column-backed setter, until
        /// SetDegisenler uses it and resets it to empty.
        /// </summary>
        private String _kolonAdi;
        private String _log;
        private ServisIstek _servisKontrol;
        private String _siraNo;
        private String _sonucAciklama;
        private String _tabloAdi = "EBYSIMZABLACKLISTALGORITMA";

        private DataTable dtEbysImzaBlackListAlgoritma;

        #endregion

        /// <summary>
        /// Leaves every string field empty rather than null and the change set cleared. The audit
        /// dates stay null until assigned.
        /// </summary>
        public EbysImzaBlackListAlgoritmaBean()
        {

            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
            this.SetDegisenlerBosalt();
            _adi = "";
            _kolonAdi = "";

            _log = "";
            _siraNo = "";
            _sonucAciklama = "";
            // Creates a DataTable named after _tabloAdi with no columns.
            dtEbysImzaBlackListAlgoritma = new DataTable(_tabloAdi);
        }

        #region Bayraklar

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

        #endregion

        #region Servis Kontrol

        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        #endregion

        #region Veri

        public Int64 SonKodu
        {
            get { return this._sonKodu; }
            set { this._sonKodu = value; }
        }


        public String TabloAdi
        {
            get { return this._tabloAdi; }
        }


        #endregion

        #region Degisken

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Setters here name their column in _kolonAdi but do not add to the change set. Example:
        /// Adi = "A" then SetDegisenler("A") records ADI = "A"; skipping SetDegisenler records
        /// nothing.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public String Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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
        /// <summary>
        /// IptalEdildimi, SiraNo, SonucAciklama and the DataTable property do not name a column, so
        /// they stay out of generated SQL unless a pending name from an earlier setter is consumed
        /// after them.
        /// </summary>
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public String SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public DataTable DtEbysImzaBlackListAlgoritma
        {
            get { return dtEbysImzaBlackListAlgoritma; }
            set { dtEbysImzaBlackListAlgoritma = value; }
        }

        #endregion

        #region Set and Get Metodları
        /// <summary> 
        /// Değişiklik yapılan alanları izlemek için hafızadaki verileri boşaltır!
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets an existing entry's value to null while keeping the column in the change set. A
        /// missing column is not added. Only the parameter is upper-cased, not the field it hides.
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
        /// Veri alanlarının degişimini takip etmek için kullanılır! Bu degişenler SQL sorgusu oluştrmak için kullanılıyor.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Any earlier value for the same column is replaced, so recording ADI twice keeps only
            // the second value.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name adds nothing. This is the case after the constructor or right
            // after a previous SetDegisenler call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Update sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetUpdate()
        {
            String sonuc = "";
            // Only columns in the change set reach the SET list.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The row is chosen by the current _id, not by an ID entry in the change set. Example:
            // _id = 7 gives "... Where ID = 7".
            sonuc = "Update EBYSIMZABLACKLISTALGORITMA SET " + sonuc + " Where ID = " + Convert.ToInt64(this._id).ToString() + "";

            return sonuc;

        }
        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Insert sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetInsert()
        {
            String sonuc = "";
            // The column list and values come entirely from the change set. _id is never read
            // here.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO EBYSIMZABLACKLISTALGORITMA " + sonuc;

            return sonuc;
        }
        /// <summary>
        /// Log sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetLog()
        {
            String sonuc = "";
            // Hands the change set to SqlVtIslem.GetLog and returns its result unchanged.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

        #endregion
    }
}
