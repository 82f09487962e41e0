/*
 * Builds SQL text for the TOPLUSMSMESAJPARAMETRE table from a dictionary of changed column values.
 * Each property setter stores its value and remembers its column name in _kolonAdi, and a
 * following SetDegisenler(value) call moves that name and value into _degisenObje. GetUpdate,
 * GetInsert and GetLog then hand the dictionary to SqlVtIslem and add the table name and, for
 * updates, the Id. Setting a property alone never reaches the generated SQL: each column needs its
 * setter and then a SetDegisenler call, in that order.
 */
using System;
using System.Collections.Generic;

using Kent.Common;
using BelmeRo.Lib.Vt;


namespace BireyKurum.Lib.CLib
{
    public class TopluSmsMesajParametreCL
    {
        #region Değişkenler
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        /// <summary>
        /// No initializer, so LogIslemNo and both dates read as null until set.
        /// </summary>
        private string _logIslemNo;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the column name of the most recently set property; SetDegisenler consumes and
        /// clears it, and each later setter overwrites it, so setting two properties before one
        /// SetDegisenler call records only the second column.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Fixed here and exposed only through a getter, so every generated statement targets this
        /// table.
        /// </summary>
        private string _tabloAdi = "TOPLUSMSMESAJPARAMETRE";

        /// <summary>
        /// Keys are column names as the setters spell them, for example "KODU"; values are whatever
        /// was passed to SetDegisenler, including null.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0L;
        private long _kodu = 0L;
        private string _aciklama = "";
        private long _ilkKayitKullaniciId = 0L;
        private long _sonKayitKullaniciId = 0L;
        private long _linkId = 0L;
        
        #endregion

          

        #region Constructorlar
        /// <summary>
        /// Clears the dictionary, which is already empty at this point, and leaves the three flags
        /// false.
        /// </summary>
        public TopluSmsMesajParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion



        #region Tanimlamalar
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
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// The setter swaps in the caller's dictionary, which the SQL builders then read; assigning
        /// null makes later Clear, ContainsKey and Add calls throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }


        /// <summary>
        /// Example: Id = 12 sets _kolonAdi to "ID", and SetDegisenler(12) then adds {"ID": 12}, so
        /// ID also enters the SET or column list, while the WHERE clause in GetUpdate reads _id
        /// directly.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        public long Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value;
                _kolonAdi = "KODU";
            }
        }
        public string Aciklama
        {
            get { return _aciklama; }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
            }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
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
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
 
    
        /// <summary>
        /// Removes every recorded change, so a following GetUpdate or GetInsert passes an empty
        /// dictionary to SqlVtIslem.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the field of the same name, so the pending column from the last
        /// setter is left untouched; a key already present is reset to null, and an absent key is
        /// not added.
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
        /// Removing before adding stops Add from throwing on a repeated column, so the latest value
        /// wins: Kodu = 5 and SetDegisenler(5), then Kodu = 7 and SetDegisenler(7), leaves {"KODU":
        /// 7}.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no setter since the last call, _kolonAdi is "" and nothing is added; the field
            // is cleared either way, so a second call in a row records nothing.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Same steps as SetDegisenlerBosalt(string): an existing key stays in the change set with
        /// a null value, and a missing key is ignored.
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

        public string GetUpdate()
        {
            string strTumDegisenler = "";

            strTumDegisenler = SqlVtIslem.GetUpdate(_degisenObje);
            // The result reads "Update TOPLUSMSMESAJPARAMETRE SET " followed by the text from
            // SqlVtIslem.GetUpdate, then " Where ID = " and _id passed through
            // ObjeDonustur.KentLong.
            strTumDegisenler = "Update " + _tabloAdi + " SET " + strTumDegisenler + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();


            return strTumDegisenler;
        }
        public string GetInsert()
        {
            string strTumDegisenler = "";

            strTumDegisenler = SqlVtIslem.GetInsert(_degisenObje);
            // Adds no WHERE clause, so Id appears in the insert only if it was recorded with
            // SetDegisenler.
            strTumDegisenler = "Insert INTO " + _tabloAdi + " " + strTumDegisenler;

            return strTumDegisenler;
        }

        /// <summary>
        /// Returns the text from SqlVtIslem.GetLog for the same dictionary, without adding the
        /// table name.
        /// </summary>
        public string GetLog()
        {
            string strTumDegisenler = "";
            strTumDegisenler = SqlVtIslem.GetLog(_degisenObje);

            return strTumDegisenler;
        }
        #endregion
    }
}
