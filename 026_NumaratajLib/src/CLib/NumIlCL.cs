/*
 * Models one NUMIL row. Each column property records its own column name when set, and
 * SetDegisenler pairs that name with a given value in the pending-change map. GetUpdate and
 * GetInsert hand that map to SqlVtIslem and wrap the result with the table name from _tabloAdi.
 * Because _kolonAdi holds only one name, the order is set a property, call SetDegisenler, then
 * move to the next property.
 */
using System;
using System.Collections.Generic;

using BelmeRo.Lib.Vt;

namespace Numarataj.Lib.CLib
{
    [System.SerializableAttribute()]
    public class NumIlCL
    {
        #region Sql 
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;

        #endregion

        /// <summary>
        /// These state flags and the result texts only pass through here; nothing in this class
        /// reads them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";

        private string _kolonAdi = "";
        private string _tabloAdi = "NUMIL";
        /// <summary>
        /// Changes waiting to be written, keyed by column name. Only entries in this map are passed
        /// to SqlVtIslem.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kpsKodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;
       
        public NumIlCL()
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
        /// For example, KpsKodu = 34 followed by SetDegisenler(34) records KPSKODU -&gt; 34.
        /// Leaving out SetDegisenler changes the field but keeps the column out of the SQL.
        /// </summary>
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
        /// Unlike the column properties, this setter names no column. A SetDegisenler call right
        /// after it records nothing unless an earlier setter's name is still pending.
        /// </summary>
        public long UavtLog { get { return _uavtLog; } set { _uavtLog = value; } }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets an already recorded column to null rather than deleting it; a column missing from
        /// the map stays missing. The parameter shadows the field of the same name.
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
        /// Removing before adding lets a column be recorded again without the duplicate-key
        /// exception from Dictionary.Add, and the newest value is kept. The empty-name guard and
        /// the final reset mean a call with no setter before it adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if ((_degisenObje.ContainsKey(_kolonAdi))) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }                       

        /// <summary>
        /// The value after 'Where ID = ' comes from the _id field through KentLong, not from the
        /// change map, so Id must hold the target row even when its change was not recorded.
        /// </summary>
        public string GetUpdate()
        {
            string deger = "";
            deger = SqlVtIslem.GetUpdate(_degisenObje);
            deger = "Update " + _tabloAdi + " SET " + deger + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return deger;
        }
        /// <summary>
        /// Prefixes 'Insert INTO NUMIL ' to SqlVtIslem.GetInsert's text. Id appears in that text
        /// only if it was recorded in the change map.
        /// </summary>
        public string GetInsert()
        {
            string deger = "";
            deger = SqlVtIslem.GetInsert(_degisenObje);
            deger = "Insert INTO " + _tabloAdi + " " + deger;
            return deger;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the pending changes as is.
        /// </summary>
        public string GetLog()
        {
            string deger = "";
            deger = SqlVtIslem.GetLog(_degisenObje);
            return deger;
        }

    }

}
