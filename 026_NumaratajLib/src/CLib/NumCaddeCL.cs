/*
 * Represents one NUMCADDE row with Kodu and Adi plus audit fields, and tracks which columns
 * changed so update and insert text can be produced. A column setter arms its column name,
 * SetDegisenler then records that name with the value it is given and disarms, and GetUpdate or
 * GetInsert turn the collected entries into SQL through SqlVtIslem. The entries persist across
 * those calls, so they are cleared with SetDegisenlerBosalt between statements.
 */
using System;
using System.Collections.Generic;

// Tablo Adý: NUMCADDE
namespace Numarataj.Lib.CLib
{
    [Serializable]
    public class NumCaddeCL
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// KayitVarmi, KayitEdildimi and IptalEdildimi are plain flags: inside this class only the
        /// constructor and their own setters write them, and no SQL method reads them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Name armed by the last column setter and consumed by SetDegisenler; empty means nothing
        /// is pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMCADDE";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;
        public NumCaddeCL()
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
        /// <summary>
        /// Hands out the live dictionary, so outside edits show up in the next generated SQL;
        /// assigning null makes SetDegisenler and both SetDegisenlerBosalt overloads throw
        /// NullReferenceException.
        /// </summary>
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
        /// Like every column setter here, this only arms KODU; the value reaches the change set
        /// only if SetDegisenler follows before another setter runs.
        /// </summary>
        public long Kodu
        {
            get
            {
                return _kodu;
            }
            set
            {
                _kodu = value;
                _kolonAdi = "KODU";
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

        /// <summary>
        /// Arms no column; a SetDegisenler call after it records whatever column was pending
        /// before, or nothing.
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

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();

        }
        /// <summary>
        /// Nulls the value of a column already in the dictionary and keeps the key; absent columns
        /// stay absent. The name is upper-cased by current-culture rules first, and the parameter
        /// shadows the field of the same name.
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
        /// Example: Kodu = 7 then SetDegisenler(7) gives {KODU: 7}; a second SetDegisenler(8) right
        /// after adds nothing because the name was reset, while setting Kodu again and calling
        /// SetDegisenler(9) replaces the entry with 9.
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
            // The WHERE clause uses _id, not any ID entry in the dictionary, so Id must hold the
            // row's key before this is called.
            _strData = "Update " + _tabloAdi + " SET " + _strData + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _strData;
        }
        public String GetInsert()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Result is "Insert INTO NUMCADDE " followed by the helper's text, built only from
            // recorded entries.
            _strData = "Insert INTO " + _tabloAdi + " " + _strData;
            return _strData;
        }
        public String GetLog()
        {
            // Same dictionary, no table name; reflects the changes pending at the moment of the
            // call.
            String _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strData;

        }

        #endregion
    }
}
