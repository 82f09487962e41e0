/*
 * Keeps one MOBILTAHSILATM01PARAMETRE row in memory and records which columns have changed so that
 * update, insert or log text can be built from them. A tracked setter stores its value and leaves
 * the column name in _kolonAdi. SetDegisenler then moves that name and the value it is given into
 * _degisenObje. GetUpdate, GetInsert and GetLog pass that map to SqlVtIslem and add the table
 * name, plus an ID condition for updates.
 */
using System;
using System.Collections.Generic;
namespace GenThk.Lib.CLib
{
    public class MobilTahsilatM01ParametreCL
    {
        #region değişkenler
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        #endregion

        #region Constructor
        public MobilTahsilatM01ParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Database'e kaydedilmiyen kolonlar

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
        /// Pending column name. It is set by each tracked setter and emptied by SetDegisenler, so
        /// at most one column waits at a time; a second setter called before SetDegisenler replaces
        /// the first name.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "MOBILTAHSILATM01PARAMETRE";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Holds the values to be written, keyed by the column text the setters use. Replacing it
        /// through the setter with null would make every method here throw.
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
            // Setting Id records "ID" as pending like any other column. GetUpdate reads _id
            // directly for its WHERE clause either way.
            set
            {
                _id = value; _kolonAdi = "ID";
            }
        }
        private string _dorlezaMobilYolu = "";
        public string DorlezaMobilYolu
        {
            get { return _dorlezaMobilYolu; }
            set
            {
                _dorlezaMobilYolu = value; _kolonAdi = "DORLEZAMOBILYOLU";
            }
        }
        private string _mobilCihazProgramYolu = "";
        public string MobilCihazProgramYolu
        {
            get { return _mobilCihazProgramYolu; }
            set
            {
                _mobilCihazProgramYolu = value; _kolonAdi = "MOBILCIHAZPROGRAMYOLU";
            }
        }
        private string _mobilCihazDbAdi = "";
        public string MobilCihazDbAdi
        {
            get { return _mobilCihazDbAdi; }
            set
            {
                _mobilCihazDbAdi = value; _kolonAdi = "MOBILCIHAZDBADI";
            }
        }
        /// <summary>
        /// Stored as an int starting at 0, so an unset form number is recorded as 0 only if
        /// SetDegisenler is called after the setter.
        /// </summary>
        private int _makbuzFormNo = 0;
        public int MakbuzFormNo
        {
            get { return _makbuzFormNo; }
            set
            {
                _makbuzFormNo = value; _kolonAdi = "MAKBUZFORMNO";
            }
        }
        private string _ilAdi = "";
        public string IlAdi
        {
            get { return _ilAdi; }
            set
            {
                _ilAdi = value; _kolonAdi = "ILADI";
            }
        }
        private string _ilceAdi = "";
        public string IlceAdi
        {
            get { return _ilceAdi; }
            set
            {
                _ilceAdi = value; _kolonAdi = "ILCEADI";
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
        /// Empties the change map. The constructor calls it, and callers can reuse the object for a
        /// fresh set of changes.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the field of the same name, so the pending name from a setter is
        /// left untouched.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // Re-adding with null keeps the column in the map with an empty value. A name not
                // already present adds nothing.
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        #endregion

        #region SetDegisenler
        /// <summary>
        /// Example of order: Kodu-style setter MakbuzFormNo = 7, then SetDegisenler(7) gives
        /// ["MAKBUZFORMNO"] = 7. Setting IlAdi and then IlceAdi before calling it would file the
        /// value under "ILCEADI" only.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name, as after a previous SetDegisenler or right after
            // construction, records nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region GetBosalt
        /// <summary>
        /// Same effect as SetDegisenlerBosalt(string): an existing key gets a null value, and an
        /// unknown key is ignored.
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
            // Table name, the SET text from SqlVtIslem and " Where ID = " with the converted _id
            // are joined in that order.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }
        #endregion

        #region GetInsert
        public string GetInsert()
        {
            string _sonuc = "";
            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // The column list and values come entirely from SqlVtIslem.GetInsert; this line only
            // prefixes "Insert INTO" and the table name.
            _sonuc = "Insert INTO " + _tabloAdi + " " + _sonuc;
            return _sonuc;
        }
        #endregion

        #region GetLog
        /// <summary>
        /// Reads the current change map, so the result reflects only what has been recorded since
        /// the map was last cleared.
        /// </summary>
        public string GetLog()
        {
            string _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sonuc;
        }
        #endregion
    }
}
