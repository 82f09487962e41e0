/*
 * Keeps one NUMILCE row, linked through NumIlId and, in memory, IlBilgi, and records changed
 * columns for SQL generation. Setting a column property arms its name; SetDegisenler then files
 * that name with the given value in _degisenObje and disarms. GetUpdate and GetInsert wrap the
 * text SqlVtIslem builds from that dictionary with the table name, and GetLog returns SqlVtIslem's
 * log text for it. UavtLog, TabloKodu and IlBilgi are held beside the row but arm no column.
 */
using System;
using System.Collections.Generic;

// Tablo Adý: NUMILCE
namespace Numarataj.Lib.CLib
{
    [Serializable]
    public class NumIlceCL
    {
        /// <summary>
        /// Because the class is [Serializable], serializing an instance also serializes the NumIlCL
        /// held here, so that type has to be serializable as well.
        /// </summary>
        private NumIlCL _IlBilgi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Setter-to-SetDegisenler handoff; holds at most one pending column.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMILCE";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _numIlId = 0;
        private long _kpsKodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;
        /// <summary>
        /// Held only in memory; no column name is armed for it.
        /// </summary>
        private long _tabloKodu = 0;

        public NumIlceCL()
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
        /// <summary>
        /// Id arms ID like the other columns; GetUpdate uses _id for its WHERE clause whether or
        /// not ID was recorded.
        /// </summary>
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
        /// NumIlId is tracked as NUMILID; the IlBilgi object is not, so assigning only the object
        /// changes nothing in the generated SQL.
        /// </summary>
        public long NumIlId
        {
            get
            {
                return _numIlId;
            }
            set
            {
                _numIlId = value;
                _kolonAdi = "NUMILID";
            }
        }
        public long KpsKodu
        {
            get
            {
                return _kpsKodu;
            }
            set
            {
                _kpsKodu = value;
                _kolonAdi = "KPSKODU";
            }
        }
        public String Adi
        {
            get
            {
                return _adi;
            }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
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
        #region "Ýliþkin Tablolar"
        public NumIlCL IlBilgi
        {
            get
            {
                return _IlBilgi;
            }
            set
            {
                _IlBilgi = value;
            }
        }
        #endregion
        /// <summary>
        /// Like UavtLog, this setter arms no column, so a SetDegisenler after it records whatever
        /// was armed before, or nothing.
        /// </summary>
        public long TabloKodu
        {
            get
            {
                return _tabloKodu;
            }
            set
            {
                _tabloKodu = value;
            }
        }


        #region "Diðer Iþlemler"

        /// <summary>
        /// Wipes all recorded changes; the constructor uses it, and it is needed before building a
        /// statement that should not carry earlier changes.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();

        }
        /// <summary>
        /// Keeps the key but nulls its value, only for a column already recorded; unlike the
        /// parameterless form, the column still reaches the SQL helpers. The name is upper-cased by
        /// current-culture rules, and a null name throws NullReferenceException.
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
        /// Example: Adi = "Merkez" then SetDegisenler("Merkez") yields {ADI: "Merkez"}; then Adi =
        /// "Yeni" and SetDegisenler("Yeni") replaces that value rather than adding a second ADI
        /// entry.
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
            // The statement ends with " Where ID = " plus _id converted by ObjeDonustur.KentLong,
            // so Id must already hold the row's key.
            _strData = "Update " + _tabloAdi + " SET " + _strData + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _strData;
        }
        public String GetInsert()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Prefixes "Insert INTO NUMILCE " to the helper's output; unrecorded fields do not
            // appear.
            _strData = "Insert INTO " + _tabloAdi + " " + _strData;
            return _strData;
        }
        public String GetLog()
        {
            // Reflects the entries pending now and leaves them in place.
            String _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strData;

        }

        #endregion

    }
}
