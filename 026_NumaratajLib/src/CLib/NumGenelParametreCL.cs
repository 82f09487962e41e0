/*
 * Holds one NUMGENELPARAMETRE row and turns the columns a caller has marked as changed into
 * Update, Insert and log text. Each column setter stores its value and puts that column's name in
 * _kolonAdi. A following SetDegisenler call files a value under that name in _degisenObje and then
 * clears the name, so each setter must be followed by SetDegisenler before the next setter runs.
 * GetUpdate, GetInsert and GetLog read only _degisenObje, plus _id for the Where clause.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace Numarataj.Lib.CLib
{

    [Serializable()]
    public class NumGenelParametreCL
    {
        #region Sql 

        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        #endregion

        /// <summary>
        /// These flags and the Log text are only stored and handed back; nothing in this class
        /// reads them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";

        /// <summary>
        /// Holds the column named by the latest setter until SetDegisenler consumes it. If two
        /// setters run before that call, only the second column gets recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMGENELPARAMETRE";
        /// <summary>
        /// Pending changes, keyed by column name. A property value that is never recorded here does
        /// not reach the generated SQL.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _numIlId = 0;
        private long _numIlceId = 0;
        private long _numBucakId = 0;
        private long _numKoyId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public NumGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
        /// <summary>
        /// Assigning null here makes later SetDegisenler and SetDegisenlerBosalt calls throw
        /// NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// The intended sequence is Id = 7 followed by SetDegisenler(7), which adds ID -&gt; 7 to
        /// the change map. GetUpdate also reads _id directly for its Where clause, whether or not
        /// it was recorded.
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
        public long NumIlId
        {
            get { return _numIlId; }
            set
            {
                _numIlId = value;
                _kolonAdi = "NUMILID";
            }
        }
        public long NumIlceId
        {
            get { return _numIlceId; }
            set
            {
                _numIlceId = value;
                _kolonAdi = "NUMILCEID";
            }
        }
        public long NumBucakId
        {
            get { return _numBucakId; }
            set
            {
                _numBucakId = value;
                _kolonAdi = "NUMBUCAKID";
            }
        }
        public long NumKoyId
        {
            get { return _numKoyId; }
            set
            {
                _numKoyId = value;
                _kolonAdi = "NUMKOYID";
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Overwrites an already recorded column's value with null and keeps the key; a column that
        /// was never recorded stays absent. The parameter hides the _kolonAdi field, so a pending
        /// setter name survives this call.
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
        /// The earlier entry is removed first because Dictionary.Add throws on a duplicate key, so
        /// recording a column twice keeps the later value. An empty name adds nothing, and the
        /// reset at the end makes a second call without a setter add nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if ((_degisenObje.ContainsKey(_kolonAdi))) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Produces 'Update NUMGENELPARAMETRE SET ' + SqlVtIslem.GetUpdate's text + ' Where ID = '
        /// + the KentLong form of _id. The table name is written out here, not read from _tabloAdi,
        /// so changing _tabloAdi affects neither this statement nor GetInsert's.
        /// </summary>
        public string GetUpdate()
        {
            string deger = "";
            deger = SqlVtIslem.GetUpdate(_degisenObje);
            deger = "Update NUMGENELPARAMETRE SET " + deger + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return deger;
        }
        public string GetInsert()
        {
            string deger = "";
            deger = SqlVtIslem.GetInsert(_degisenObje);
            deger = "Insert INTO NUMGENELPARAMETRE " + deger;
            return deger;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the change map unchanged.
        /// </summary>
        public string GetLog()
        {
            string deger = "";
            deger = SqlVtIslem.GetLog(_degisenObje);
            return deger;
        }

    }

}
