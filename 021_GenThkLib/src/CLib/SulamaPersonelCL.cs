/*
 * Holds one SULAMAPERSONEL row (Kodu, Adi and audit columns) and records changed columns so that
 * update, insert and log text can be produced. Every tracked setter stores its value and names its
 * column in _kolonAdi, and SetDegisenler must follow to copy that name and value into
 * _degisenObje. The Get methods pass the map to SqlVtIslem and attach the table name, and
 * GetUpdate also uses _id for the row match.
 */
using System;
using System.Collections.Generic;
namespace GenThk.Lib.CLib
{
    public class SulamaPersonelCL
    {
        #region değişkenler
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        #endregion

        #region Constructor
        public SulamaPersonelCL()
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

        /// <summary>
        /// Result text kept beside the row; not a tracked column.
        /// </summary>
        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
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
        /// Only one pending name is held, so each setter should be followed by its own
        /// SetDegisenler call.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SULAMAPERSONEL";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Maps column text to the value recorded for it; at most one entry per column.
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
            set
            {
                // Setting Id marks "ID" as pending, and GetUpdate also reads _id for its WHERE
                // clause.
                _id = value; _kolonAdi = "ID";
            }
        }
        private long _kodu = 0;
        public long Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value; _kolonAdi = "KODU";
            }
        }
        private string _adi = "";
        public string Adi
        {
            get { return _adi; }
            set
            {
                _adi = value; _kolonAdi = "ADI";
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
        /// Used by the constructor and available to callers to discard all recorded changes.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Converted to upper case with the current culture before lookup. Under Turkish
            // culture a lowercase i becomes dotted İ and would miss keys such as "ADI".
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // Keeps the key but sets its value to null; a column not yet recorded is left out.
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        #endregion

        #region SetDegisenler
        /// <summary>
        /// Trace: LinkId = 12, then SetDegisenler(12) gives ["LINKID"] = 12 and empties _kolonAdi.
        /// Calling it again records nothing until another setter runs.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Skips the add when no setter has named a column since the last call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #endregion

        #region GetUpdate
        public string GetUpdate()
        {
            string _sonuc = "";
            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Shape: "Update SULAMAPERSONEL SET " + the SqlVtIslem text + " Where ID = " + the
            // converted _id.
            _sonuc = "Update " + _tabloAdi + " SET " + _sonuc + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _sonuc;
        }
        #endregion

        #region GetInsert
        public string GetInsert()
        {
            string _sonuc = "";
            _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // The inserted columns are exactly those SetDegisenler recorded; this line adds the
            // table prefix.
            _sonuc = "Insert INTO " + _tabloAdi + " " + _sonuc;
            return _sonuc;
        }
        #endregion

        #region GetLog
        public string GetLog()
        {
            // Built from the same map as the statements, so it must be read before
            // SetDegisenlerBosalt() clears it.
            string _sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _sonuc;
        }
        #endregion
    }
}
