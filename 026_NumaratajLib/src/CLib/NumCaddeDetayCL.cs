/*
 * Models one NUMCADDEDETAY row that ties a NumCaddeId to a NumCsbmId, with audit fields, and
 * tracks changed columns for SQL generation. Column setters arm a name in _kolonAdi, SetDegisenler
 * pairs that name with a value in _degisenObje, and GetUpdate, GetInsert and GetLog read the
 * dictionary through SqlVtIslem. Because a setter only arms and SetDegisenler consumes, the two
 * calls have to alternate: one setter, then one SetDegisenler.
 */
using System;
using System.Collections.Generic;

// Tablo Adý: NUMCADDEDETAY
namespace Numarataj.Lib.CLib
{
    [Serializable]
    public class NumCaddeDetayCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Only the most recent setter's name survives here until SetDegisenler reads it.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMCADDEDETAY";
        /// <summary>
        /// Keys recorded by SetDegisenler are the setters' literal names, such as NUMCADDEID or
        /// NUMCSBMID.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _numCaddeId = 0;
        private long _numCsbmId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;
        /// <summary>
        /// A new instance starts with all three flags false and no recorded changes.
        /// </summary>
        public NumCaddeDetayCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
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
        public String SonucAciklama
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
        public String Log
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
        public String TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        public Dictionary<string, Object> DegisenObje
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
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        /// <summary>
        /// Setting NumCaddeId then calling SetDegisenler(5) records {NUMCADDEID: 5}; setting
        /// NumCsbmId in between would record NUMCSBMID with 5 instead.
        /// </summary>
        public long NumCaddeId
        {
            get
            {
                return _numCaddeId;
            }
            set
            {
                _numCaddeId = value;
                _kolonAdi = "NUMCADDEID";
            }
        }
        public long NumCsbmId
        {
            get
            {
                return _numCsbmId;
            }
            set
            {
                _numCsbmId = value;
                _kolonAdi = "NUMCSBMID";
            }
        }
        public String LogIslemNo
        {
            get
            {
                return _logIslemNo;
            }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        /// <summary>
        /// UavtLog has no column name, so it cannot be recorded through SetDegisenler.
        /// </summary>
        public long UavtLog
        {
            get
            {
                return _uavtLog;
            }
            set
            {
                _uavtLog = value;
            }
        }

        #region "Diðer Iþlemler"

        /// <summary>
        /// Clears every recorded change so the next statement is built from an empty set.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();

        }
        /// <summary>
        /// Unlike the parameterless overload, this keeps the key and stores null, so the column is
        /// still handed to the SQL helpers; a name not yet recorded is not added.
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
        /// If the last setter was NumCsbmId, the entry is keyed NUMCSBMID with param as its value,
        /// replacing any earlier one; if no setter ran since the last call, the empty name fails
        /// the length check and nothing is stored.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public String GetUpdate()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Statement shape: "Update NUMCADDEDETAY SET " + helper text + " Where ID = " +
            // converted _id; only the middle part depends on the dictionary.
            _strData = "Update " + _tabloAdi + " SET " + _strData + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _strData;
        }
        public String GetInsert()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Only the table-name prefix comes from here; the rest depends entirely on the entries
            // SetDegisenler recorded.
            _strData = "Insert INTO " + _tabloAdi + " " + _strData;
            return _strData;
        }
        public String GetLog()
        {
            // No table name is added, unlike GetUpdate and GetInsert.
            String _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strData;

        }

        #endregion
    }
}
