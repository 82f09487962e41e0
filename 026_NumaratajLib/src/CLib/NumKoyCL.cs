/*
 * Represents one NUMKOY row and builds Update and Insert statements from only the columns a caller
 * has explicitly recorded. Column setters write the field and leave the column name in _kolonAdi.
 * SetDegisenler then moves a value into _degisenObje under that name and clears it. GetUpdate,
 * GetInsert and GetLog feed that map to SqlVtIslem. GetUpdate adds the table name from _tabloAdi
 * and a Where clause built from _id. A related NumBucakCL object can be attached, but it takes no
 * part in the SQL.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace Numarataj.Lib.CLib
{
    [Serializable()]
    public class NumKoyCL
    {
        #region Sql 
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        #endregion

        /// <summary>
        /// Plain flags with no logic behind them in this class.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        /// <summary>
        /// Related NumBucakCL object, null until a caller assigns one. Its setter names no column.
        /// </summary>
        private NumBucakCL _bucakBilgi = null;
        private string _log = "";
        private string _sonucAciklama = "";

        /// <summary>
        /// Single slot shared by every column setter and SetDegisenler. A second setter before
        /// SetDegisenler overwrites the first column name.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMKOY";
        /// <summary>
        /// Column-name-to-value map that the SQL builders read. A field changed without a matching
        /// SetDegisenler call is not included.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _numBucakid = 0;
        private long _kpsKodu = 0;
        private string _adi = "";
        private long _merkezKoy = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;

        public NumKoyCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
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
        
        /// <summary>
        /// Column key is NUMBUCAKID. For example, NumBucakid = 3 followed by SetDegisenler(3) adds
        /// NUMBUCAKID -&gt; 3.
        /// </summary>
        public long NumBucakid
        {
            get { return _numBucakid; }
            set
            {
                _numBucakid = value;
                _kolonAdi = "NUMBUCAKID";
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
        public long MerkezKoy
        {
            get { return _merkezKoy; }
            set
            {
                _merkezKoy = value;
                _kolonAdi = "MERKEZKOY";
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
        /// UavtLog and BucakBilgi set no column name, so neither one can be recorded by a
        /// SetDegisenler call that follows it.
        /// </summary>
        public long UavtLog { get { return _uavtLog; } set { _uavtLog = value; } }
        public NumBucakCL BucakBilgi { get { return _bucakBilgi; } set { _bucakBilgi = value; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Replaces the value of a recorded column with null and keeps its key. A column that was
        /// not recorded is left out, and the _kolonAdi field is not touched because the parameter
        /// shadows it.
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
        /// Dictionary.Add throws on an existing key, hence the Remove first; recording ADI twice
        /// keeps only the second value. With no pending name the guard skips the Add, and the reset
        /// stops a repeated call from recording again.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if ((_degisenObje.ContainsKey(_kolonAdi))) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }                       

        /// <summary>
        /// Splices SqlVtIslem.GetUpdate's text between 'Update NUMKOY SET ' and ' Where ID = ' +
        /// the KentLong form of _id. The row is chosen by the field, not by the change map.
        /// </summary>
        public string GetUpdate()
        {
            string deger = "";
            deger = SqlVtIslem.GetUpdate(_degisenObje);
            deger = "Update " + _tabloAdi + " SET " + deger + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return deger;
        }
        /// <summary>
        /// Prefixes 'Insert INTO NUMKOY ' to SqlVtIslem.GetInsert's text for the change map.
        /// </summary>
        public string GetInsert()
        {
            string deger = "";
            deger = SqlVtIslem.GetInsert(_degisenObje);
            deger = "Insert INTO " + _tabloAdi + " " + deger;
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
