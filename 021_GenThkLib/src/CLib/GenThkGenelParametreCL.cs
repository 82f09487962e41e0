/*
 * Holds one row of the GENTHKGENELPARAMETRE table in memory and turns the columns a caller marks
 * as changed into SQL text. Each tracked property setter stores its value and leaves that column's
 * name in _kolonAdi. The caller must then call SetDegisenler with the value, which files it under
 * that name in _degisenObje and clears the pending name. GetUpdate, GetInsert and GetLog pass that
 * map to SqlVtIslem and wrap the result with the table name; for updates they also add a WHERE on
 * the Id field. The flags, Log and the fixed levy fields sit beside the row and take no part in
 * this tracking.
 */
using System;
using System.Collections.Generic;
namespace GenThk.Lib.CLib
{
    public class GenThkGenelParametreCL
    {
        #region değişkenler
        /// <summary>
        /// Backing fields for IlkKayitTarihi and SonKayitTarihi. They are nullable, so a row can
        /// carry no date at all, and they start as null.
        /// </summary>
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        #endregion

        #region Constructor
        /// <summary>
        /// The flags already start false from their initializers and the map starts empty, so this
        /// constructor leaves a new object with no pending changes.
        /// </summary>
        public GenThkGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Database'e kaydedilmiyen kolonlar

        /// <summary>
        /// Row-state flag kept only in memory. Its setter does not touch _kolonAdi, so setting it
        /// adds nothing to _degisenObje.
        /// </summary>
        private bool _kayitVarmi = false;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        private bool _kayitEdildimi = false;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        private bool _iptalEdildimi = false;
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }



        private string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// Column name left by the most recent tracked setter and read by SetDegisenler. Only one
        /// name is held, so setting Id and then RaporBaslik1 before SetDegisenler leaves just
        /// "RAPORBASLIK1" pending.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Read-only table name that GetUpdate and GetInsert put into the statements.
        /// </summary>
        private string _tabloAdi = "GENTHKGENELPARAMETRE";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Map from upper-case column name to the value given to SetDegisenler, holding one entry
        /// per column. The setter can swap in another map, and every method below assumes it is not
        /// null.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion

        #region Database'e kaydedilen kolonlar    
        private long _id = 0;
        public long Id
        {
            get { return _id; }
            // Besides being recordable like any column, _id supplies the WHERE value in GetUpdate
            // whether or not "ID" is in the map.
            set
            {
                _id = value; _kolonAdi = "ID";
            }
        }
        private string _raporBaslik1 = "";
        public string RaporBaslik1
        {
            get { return _raporBaslik1; }
            set
            {
                _raporBaslik1 = value; _kolonAdi = "RAPORBASLIK1";
            }
        }
        private string _raporBaslik2 = "";
        public string RaporBaslik2
        {
            get { return _raporBaslik2; }
            set
            {
                _raporBaslik2 = value; _kolonAdi = "RAPORBASLIK2";
            }
        }
        private string _raporBaslik3 = "";
        public string RaporBaslik3
        {
            get { return _raporBaslik3; }
            set
            {
                _raporBaslik3 = value; _kolonAdi = "RAPORBASLIK3";
            }
        }
        private string _raporBaslik4 = "";
        public string RaporBaslik4
        {
            get { return _raporBaslik4; }
            set
            {
                _raporBaslik4 = value; _kolonAdi = "RAPORBASLIK4";
            }
        }
        private int _vergiFiyatKontrol = 0;
        public int VergiFiyatKontrol
        {
            get { return _vergiFiyatKontrol; }
            set
            {
                _vergiFiyatKontrol = value; _kolonAdi = "VERGIFIYATKONTROL";
            }
        }
        private int _otomatikBugununTarihi = 0;
        public int OtomatikBugununTarihi
        {
            get { return _otomatikBugununTarihi; }
            set
            {
                _otomatikBugununTarihi = value; _kolonAdi = "OTOMATIKBUGUNUNTARIHI";
            }
        }
        private decimal _pesinOdemeIndirimOran = 0;
        public decimal PesinOdemeIndirimOran
        {
            get { return _pesinOdemeIndirimOran; }
            set
            {
                // The recorded column text is "PESINODEMEINDIMORANI", not the property name, so
                // SetDegisenlerBosalt and GetBosalt must be given that exact text to reach this
                // entry.
                _pesinOdemeIndirimOran = value; _kolonAdi = "PESINODEMEINDIMORANI";
            }
        }
        private decimal _damgaorani = 0;
        public decimal DamgaOrani
        {
            get { return _damgaorani; }
            set
            {
                _damgaorani = value; _kolonAdi = "DAMGAORANI";
            }
        }
        private long _damgaVergiKaleniId = 0;
        public long DamgaVergiKaleniId
        {
            get { return _damgaVergiKaleniId; }
            set
            {
                // The recorded key here is "DAMGAVERGIKALEMIID", spelled differently from the
                // property name DamgaVergiKaleniId.
                _damgaVergiKaleniId = value; _kolonAdi = "DAMGAVERGIKALEMIID";
            }
        }

        /// <summary>
        /// Read-only with a fixed starting value and no setter, so it can't be changed or recorded
        /// through SetDegisenler.
        /// </summary>
        private long _vergiKalemiIdOtoparkHarciId = 94;
        public long VergiKalemiIdOtoparkHarciId
        {
            get { return _vergiKalemiIdOtoparkHarciId; }
        }
        private string _vergiKalemiIdOtoparkHarciAdi = "";
        public string VergiKalemiIdOtoparkHarciAdi
        {
            get { return _vergiKalemiIdOtoparkHarciAdi; }
            // This setter leaves _kolonAdi as it was. A SetDegisenler call right after it
            // therefore files its value under whatever column was still pending, or adds nothing
            // if none was.
            set { _vergiKalemiIdOtoparkHarciAdi = value; }
        }


        private string _hesapNo = "";
        public string HesapNo
        {
            get { return _hesapNo; }
            set
            {
                _hesapNo = value; _kolonAdi = "HESAPNO";
            }
        }
        private string _iban = "";
        public string Iban
        {
            get { return _iban; }
            set
            {
                _iban = value; _kolonAdi = "IBAN";
            }
        }
        private string _iban1 = "";
        public string Iban1
        {
            get { return _iban1; }
            set
            {
                _iban1 = value; _kolonAdi = "IBAN1";
            }
        }
        private string _vergiNo = "";
        public string VergiNo
        {
            get { return _vergiNo; }
            set
            {
                _vergiNo = value; _kolonAdi = "VERGINO";
            }
        }
        private string _postaCeki = "";
        public string PostaCeki
        {
            get { return _postaCeki; }
            set
            {
                _postaCeki = value; _kolonAdi = "POSTACEKI";
            }
        }
        private string _logIslemNo = "";
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value; _kolonAdi = "LOGISLEMNO";
            }
        }
        private long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        private long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI";
            }
        }
        private long _linkId = 0;
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value; _kolonAdi = "LINKID";
            }
        }
        #endregion
        #region DegisenlerBosalt
        /// <summary>
        /// Drops every recorded change. Call it after a statement has been built if the same object
        /// is reused, so old columns are not sent again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so this overload neither reads nor clears the
        /// pending column name.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // An existing entry is kept but its value becomes null, so the column still takes
                // part in the statement. A name that isn't in the map is ignored rather than
                // added.
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        #endregion

        #region SetDegisenler
        /// <summary>
        /// Must follow a tracked setter. For example, RaporBaslik1 = "A" then SetDegisenler("A")
        /// stores ["RAPORBASLIK1"] = "A" and empties _kolonAdi. Calling it a second time with no
        /// setter in between adds nothing, because the name is now empty.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column be recorded again; a second Dictionary.Add with the
            // same key would throw.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name stops a later call from writing into this column by mistake.
            _kolonAdi = "";
        }
        #endregion

        #region GetBosalt
        /// <summary>
        /// Does the same as SetDegisenlerBosalt(string): it nulls the value of an existing key and
        /// ignores a missing one.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        #endregion

        #region GetUpdate
        public string GetUpdate()
        {
            string _sonuc = "";
            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Result shape: "Update GENTHKGENELPARAMETRE SET " + the SqlVtIslem text + " Where ID
            // = " + the converted _id. With Id still 0, the WHERE targets ID 0.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }
        #endregion

        #region GetInsert
        public string GetInsert()
        {
            string _sonuc = "";
            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // The insert is only the table name followed by whatever SqlVtIslem.GetInsert builds
            // from the map, so the recorded columns decide what is written.
            _sonuc = "Insert INTO " + _tabloAdi + " " + _sonuc;
            return _sonuc;
        }
        #endregion

        #region GetLog
        /// <summary>
        /// Builds the log text from the same change map, so call it before SetDegisenlerBosalt()
        /// clears the changes.
        /// </summary>
        public string GetLog()
        {
            string _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sonuc;
        }
        #endregion
    }
}
