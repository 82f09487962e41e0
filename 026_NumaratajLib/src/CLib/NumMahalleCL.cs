/*
 * Holds one NUMMAHALLE row, records which columns a caller changed, and builds SQL text from them.
 * A column setter stores the field and names its column in _kolonAdi. SetDegisenler then copies a
 * supplied value into _degisenObje under that name and clears it. GetUpdate and GetInsert pass the
 * map to SqlVtIslem and add the table name from _tabloAdi. GetUpdate also adds a Where clause
 * built from _id. A parent NumKoyCL can be attached through KoyBilgi, but it takes no part in the
 * SQL.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace Numarataj.Lib.CLib
{
    [Serializable()]
    public class NumMahalleCL
    {
        #region Sql 

        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        #endregion

        /// <summary>
        /// Flags and texts with no logic behind them in this class.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        /// <summary>
        /// Optional parent NumKoyCL, null until a caller assigns one. Its setter records no column.
        /// </summary>
        private NumKoyCL _KoyBilgi = null;
        private string _log = "";
        private string _sonucAciklama = "";

        /// <summary>
        /// Column name left by the latest setter. SetDegisenler reads and then clears it, so only
        /// one change can be pending at a time.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMMAHALLE";
        /// <summary>
        /// Pending column changes. Only keys present here are passed to SqlVtIslem, and their
        /// values are whatever was passed to SetDegisenler, not the field values.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _numKoyid = 0;
        private long _kpsKodu = 0;
        private string _adi = "";
        private long _sabitTanitimSekli = 0;
        private long _tipi = 0;
        private long _tanitimSekli = 0;
        private long _koyarazimuafiyetId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;

        /// <summary>
        /// Calls SetDegisenlerBosalt so the instance starts with an empty change set.
        /// </summary>
        public NumMahalleCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region Propertyler

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
        /// <summary>
        /// Assigning null makes SetDegisenler and both SetDegisenlerBosalt overloads throw
        /// NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        public long NumKoyid
        {
            get { return _numKoyid; }
            set
            {
                _numKoyid = value;
                _kolonAdi = "NUMKOYID";
            }
        }
        public long KpsKodu
        {
            get { return _kpsKodu; }
            set
            {
                _kpsKodu = value;
                _kolonAdi = "KPSKODU";
            }
        }
        public string Adi
        {
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }
        /// <summary>
        /// The column key recorded here is SABITTANITIMNUMARASI, which does not match the property
        /// name. Lookups in DegisenObje must use that key.
        /// </summary>
        public long SabitTanitimSekli
        {
            get { return _sabitTanitimSekli; }
            set
            {
                _sabitTanitimSekli = value;
                _kolonAdi = "SABITTANITIMNUMARASI";
            }
        }
        public long Tipi
        {
            get { return _tipi; }
            set
            {
                _tipi = value;
                _kolonAdi = "TIPI";
            }
        }
        public long TanitimSekli
        {
            get { return _tanitimSekli; }
            set
            {
                _tanitimSekli = value;
                _kolonAdi = "TANITIMSEKLI";
            }
        }
        /// <summary>
        /// Column key KOYARAZIMUAFIYETID. For example, KoyAraziMuafiyetId = 4 followed by
        /// SetDegisenler(4) adds that key with the value 4.
        /// </summary>
        public long KoyAraziMuafiyetId
        {
            get { return _koyarazimuafiyetId; }
            set
            {
                _koyarazimuafiyetId = value;
                _kolonAdi = "KOYARAZIMUAFIYETID";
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
        /// Neither UavtLog nor KoyBilgi names a column, so SetDegisenler right after either one
        /// records only a name still pending from an earlier setter, or nothing.
        /// </summary>
        public long UavtLog { get { return _uavtLog; } set { _uavtLog = value; } }
        public NumKoyCL KoyBilgi { get { return _KoyBilgi; } set { _KoyBilgi = value; } }
        #endregion

        #region Fonksiyonlar

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps a recorded column in the map with a null value, and leaves an unrecorded one
        /// absent. The parameter hides the _kolonAdi field, which stays as it was.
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
        /// An existing entry for the same column is removed first, since Dictionary.Add would throw
        /// on the duplicate; the newest value wins.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();

            if ((_degisenObje.ContainsKey(_kolonAdi)))
            {
                _degisenObje.Remove(_kolonAdi);
            }

            // An empty name, for example when no setter ran since the last call, adds nothing.
            if (_kolonAdi.Length > 0)
            {
                _degisenObje.Add(_kolonAdi, param);
            }

            // Clearing the name prevents the next call from recording into the same column again.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string deger = "";
            deger = SqlVtIslem.GetUpdate(_degisenObje);
            // The Where value is the KentLong form of the _id field, not an entry of the change
            // map, so Id must hold the target row.
            deger = $"Update {_tabloAdi} SET {deger} Where ID = {Kent.Common.ObjeDonustur.KentLong(_id).ToString()}";
            return deger;
        }
        public string GetInsert()
        {
            string deger = "";
            deger = SqlVtIslem.GetInsert(_degisenObje);
            // Prefixes 'Insert INTO NUMMAHALLE ' to SqlVtIslem.GetInsert's text for the change
            // map.
            deger = $"Insert INTO {_tabloAdi} {deger}";
            return deger;
        }
        public string GetLog()
        {
            string deger = "";
            deger = SqlVtIslem.GetLog(_degisenObje);
            // Returns SqlVtIslem.GetLog's text for the change map unchanged.
            return deger;
        }

        #endregion
    }
}
