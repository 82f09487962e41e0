/*
 * Tracks edits to one TASINMAZBEYANEMLAK row so that only the changed columns are written. Each
 * property setter stores its value and records its column name in _kolonAdi. A following
 * SetDegisenler call then adds that name with the passed value to _degisenObje. GetUpdate,
 * GetInsert and GetLog build their output from that dictionary through SqlVtIslem, not from the
 * property fields. Because _kolonAdi remembers only the latest setter, each setter must be
 * followed by its own SetDegisenler call on the same instance before another setter runs.
 */
using System;
using System.Collections.Generic;
using Kent;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace Emlak.Lib.CLib
{
    public class TasinmazBeyanEmlakCL
    {
        /// <summary>
        /// These three members have no initializers, so the log number and both timestamps start as
        /// null.
        /// </summary>
        private string _logIslemNo;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// _id is not assigned anywhere in this class. GetUpdate passes it through
        /// ObjeDonustur.KentLong to build the WHERE clause.
        /// </summary>
        private object _id;

        #region Private Değişkenler
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// _kolonAdi holds the column named by the most recent setter. SetDegisenler reads it and
        /// then resets it to empty.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// GetUpdate and GetInsert both put this name into their SQL, and because TabloAdi can
        /// change it, the same tracking can target another table.
        /// </summary>
        private string _tabloAdi = "TASINMAZBEYANEMLAK";

        // değişen columnları tutar !
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _tasinmazbeyanid = 0;
        private decimal _arsaalani = 0;
        private decimal _arsapay = 0;
        private decimal _arsapayda = 0;
        private string _arazicinsi = "";
        private decimal _binametrekare = 0;
        private decimal _binapay = 0;
        private decimal _binapayda = 0;
        private decimal _binapaymetrekare = 0;
        private DateTime? _insaatbitimtarihi = null;
        private string _insaatturukodu = "";
        private string _insaatturuadi = "";
        private string _insaatsinifikodu = "";
        private string _insaatsinifiadi = "";
        private string _kullanimseklikodu = "";
        private string _kullanimsekliadi = "";
        /// <summary>
        /// The elevator and heating indicators are ints rather than bools, and the class puts no
        /// range on their values.
        /// </summary>
        private int _asansorvarmi = 0;
        private int _kalorifervarmi = 0;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion Private Değişkenler

        #region Constructors
        //default constructor
        public TasinmazBeyanEmlakCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // Clearing the map here means that a new object produces SQL with no columns until at
            // least one setter and SetDegisenler pair has run.
            SetDegisenlerBosalt();
        }
        #endregion

        #region Public Accesors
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

        public string TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// This property exposes the live dictionary, so outside edits to it, or replacing it
        /// through the setter, directly change what GetUpdate, GetInsert and GetLog produce.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Like every column setter below, this one stores the value and remembers only the column
        /// name; nothing reaches the change map until SetDegisenler runs. The map stores the
        /// argument given to SetDegisenler, not this field. For example, Arsaalani = 120m followed
        /// by SetDegisenler(120m) leaves the entry ARSAALANI = 120.
        /// </summary>
        public long Tasinmazbeyanid
        {
            get { return _tasinmazbeyanid; }
            set
            {
                _tasinmazbeyanid = value;
                _kolonAdi = "TASINMAZBEYANID";
            }
        }

        public decimal Arsaalani
        {
            get { return _arsaalani; }
            set
            {
                _arsaalani = value;
                _kolonAdi = "ARSAALANI";
            }
        }

        public decimal Arsapay
        {
            get { return _arsapay; }
            set
            {
                _arsapay = value;
                _kolonAdi = "ARSAPAY";
            }
        }

        public decimal Arsapayda
        {
            get { return _arsapayda; }
            set
            {
                _arsapayda = value;
                _kolonAdi = "ARSAPAYDA";
            }
        }

        public string Arazicinsi
        {
            get { return _arazicinsi; }
            set
            {
                _arazicinsi = value;
                _kolonAdi = "ARAZICINSI";
            }
        }

        public decimal Binametrekare
        {
            get { return _binametrekare; }
            set
            {
                _binametrekare = value;
                _kolonAdi = "BINAMETREKARE";
            }
        }

        public decimal Binapay
        {
            get { return _binapay; }
            set
            {
                _binapay = value;
                _kolonAdi = "BINAPAY";
            }
        }

        public decimal Binapayda
        {
            get { return _binapayda; }
            set
            {
                _binapayda = value;
                _kolonAdi = "BINAPAYDA";
            }
        }

        public decimal Binapaymetrekare
        {
            get { return _binapaymetrekare; }
            set
            {
                _binapaymetrekare = value;
                _kolonAdi = "BINAPAYMETREKARE";
            }
        }

        public DateTime? Insaatbitimtarihi
        {
            get { return _insaatbitimtarihi; }
            set
            {
                _insaatbitimtarihi = value;
                _kolonAdi = "INSAATBITIMTARIHI";
            }
        }

        public string Insaatturukodu
        {
            get { return _insaatturukodu; }
            set
            {
                _insaatturukodu = value;
                _kolonAdi = "INSAATTURUKODU";
            }
        }

        public string Insaatturuadi
        {
            get { return _insaatturuadi; }
            set
            {
                _insaatturuadi = value;
                _kolonAdi = "INSAATTURUADI";
            }
        }

        public string Insaatsinifikodu
        {
            get { return _insaatsinifikodu; }
            set
            {
                _insaatsinifikodu = value;
                _kolonAdi = "INSAATSINIFIKODU";
            }
        }

        public string Insaatsinifiadi
        {
            get { return _insaatsinifiadi; }
            set
            {
                _insaatsinifiadi = value;
                _kolonAdi = "INSAATSINIFIADI";
            }
        }

        public string Kullanimseklikodu
        {
            get { return _kullanimseklikodu; }
            set
            {
                _kullanimseklikodu = value;
                _kolonAdi = "KULLANIMSEKLIKODU";
            }
        }

        public string Kullanimsekliadi
        {
            get { return _kullanimsekliadi; }
            set
            {
                _kullanimsekliadi = value;
                _kolonAdi = "KULLANIMSEKLIADI";
            }
        }

        public int Asansorvarmi
        {
            get { return _asansorvarmi; }
            set
            {
                _asansorvarmi = value;
                _kolonAdi = "ASANSORVARMI";
            }
        }

        public int Kalorifervarmi
        {
            get { return _kalorifervarmi; }
            set
            {
                _kalorifervarmi = value;
                _kolonAdi = "KALORIFERVARMI";
            }
        }

        /// <summary>
        /// LogIslemNo is tracked like any other column, so the log number appears in the generated
        /// SQL only after its SetDegisenler call.
        /// </summary>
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

        /// <summary>
        /// LinkId follows the same pattern, and it records the name LINKID for the next
        /// SetDegisenler call.
        /// </summary>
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

        #region Public Değişenler Bölümü
        /// <summary>
        /// Tüm Değişenleri Temizler
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // After this call every tracked column is gone, and the SQL builders receive an empty
            // map.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Parametre olarak _kolonAdi aldığı
        /// __kolonAdi hangisi ise onun değerini
        /// Null yapar. sonra toDictionary ekler.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the _kolonAdi field, so this overload uses only its argument and
            // leaves the setter's pending name untouched. Upper-casing lets "arsaalani" match
            // ARSAALANI, and a null argument throws at ToUpper.
            _kolonAdi = _kolonAdi.ToUpper();
            // Only a column that is already tracked is affected: it stays in the map with a null
            // value. A column that is not yet tracked is not added.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Gelen değeri
        /// Genel _kolonAdi ile eşleştirir
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(Object param)
        {
            // The call uses the column name left by the last setter. If no setter has run since
            // the previous call, the name is empty and nothing is recorded.
            _kolonAdi = _kolonAdi.ToUpper();
            // The old entry is removed first because Dictionary.Add throws on a duplicate key.
            // Setting the same column twice therefore keeps only the latest value.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Resetting the name here means a second SetDegisenler with no new setter in between
            // adds nothing.
            _kolonAdi = "";
        }
        #endregion Public Değişenler Bölümü

        #region Public Metodlar
        /// <summary>
        /// Hazırlanan Query i Döndürür
        /// Update için
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            string sqlQuery = "";
            // SqlVtIslem builds the SET part from the tracked columns alone, so any column that
            // was never recorded is left out of the update.
            sqlQuery = SqlVtIslem.GetUpdate(_degisenObje);

            // With the default table name, the query reads "Update TASINMAZBEYANEMLAK SET <list>
            // Where ID = <n>", where n is the KentLong conversion of _id.
            sqlQuery = "Update " + _tabloAdi + " SET " + sqlQuery + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sqlQuery;
        }

        /// <summary>
        /// Hazırlanan Query i Döndürür
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            string sqlQuery = "";
            // Only the columns present in the change map appear in the INSERT that SqlVtIslem
            // builds.
            sqlQuery = SqlVtIslem.GetInsert(_degisenObje);

            sqlQuery = "Insert INTO " + _tabloAdi + " " + sqlQuery;
            return sqlQuery;
        }
        /// <summary>
        /// Değişen Tüm Alanlar ve Değerlerini String Haline Döndürür
        /// </summary>
        /// <returns></returns>
        public string GetLog()
        {
            // The log text also comes from the change map alone, so it lists exactly the columns
            // the update or insert would use.
            string sqlQuery = SqlVtIslem.GetLog(_degisenObje);
            return sqlQuery;
        }
        #endregion Public Metodlar
    }
}
