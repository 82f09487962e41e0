/*
 * Holds one NUMBUCAK row as typed properties and collects changed columns in a dictionary from
 * which SQL text is built. Each column setter stores its value and leaves its column name in
 * _kolonAdi. A SetDegisenler call right after copies that name, with the value passed to it, into
 * _degisenObje and clears the name, so each setter must be followed by its SetDegisenler call in
 * that order. GetUpdate, GetInsert and GetLog pass the dictionary to SqlVtIslem, and the entries
 * stay until a SetDegisenlerBosalt overload changes them.
 */
using System;
using System.Collections.Generic;

// Tablo Adý: NUMBUCAK
namespace Numarataj.Lib.CLib
{
    [Serializable]
    public class NumBucakCL
    {
        private NumIlceCL _ilceBilgi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// One-slot handoff between a column setter and SetDegisenler; if two setters run before
        /// one SetDegisenler call, only the second column gets recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "NUMBUCAK";
        /// <summary>
        /// Values here are whatever SetDegisenler was given, not read back from the fields, so an
        /// entry can differ from the matching property.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _numIlceid = 0;
        private long _kpsKodu = 0;
        private string _adi = "";
        private long _merkezBucak = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _uavtLog = 0;
        public NumBucakCL()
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
        /// Setting Id also arms the ID column, so a following SetDegisenler lists ID among the
        /// changes; GetUpdate reads _id for its WHERE clause either way.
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
        public long NumIlceid
        {
            get
            {
                return _numIlceid;
            }
            set
            {
                _numIlceid = value;
                _kolonAdi = "NUMILCEID";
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
        public long MerkezBucak
        {
            get
            {
                return _merkezBucak;
            }
            set
            {
                _merkezBucak = value;
                _kolonAdi = "MERKEZBUCAK";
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
        /// This setter leaves _kolonAdi alone, so a SetDegisenler right after it records the column
        /// armed earlier, or nothing if none is pending.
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

        #region "Ýliþkin Tablolar"
        /// <summary>
        /// Related NumIlceCL object kept in memory; it arms no column and is not part of the change
        /// dictionary.
        /// </summary>
        public NumIlceCL IlceBilgi
        {
            get
            {
                return _ilceBilgi;
            }
            set
            {
                _ilceBilgi = value;
            }
        }       
        #endregion


        #region "Diðer Iþlemler"

        /// <summary>
        /// GetUpdate and GetInsert leave the entries in place, so without this call a later
        /// statement includes the earlier changes again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();

        }
        /// <summary>
        /// Sets an already recorded column's value to null while keeping the key; an unknown column
        /// is ignored. The parameter hides the _kolonAdi field, which stays untouched. ToUpper uses
        /// the current culture, so under Turkish culture "adi" becomes "ADİ" and misses the ADI
        /// key; a null name throws NullReferenceException.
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
        /// Replaces any earlier value for the armed column with param, then disarms. With no column
        /// armed the name is empty, the length check fails and nothing is stored. Example: Adi =
        /// "Merkez" then SetDegisenler("Merkez") leaves {ADI: "Merkez"} and _kolonAdi empty.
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
            // Wraps the helper's text as "Update NUMBUCAK SET <text> Where ID = <id>", with <id>
            // taken from _id through ObjeDonustur.KentLong; an empty dictionary still yields the
            // prefix and WHERE clause around whatever the helper returns.
            _strData = "Update " + _tabloAdi + " SET " + _strData + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _strData;
        }
        public String GetInsert()
        {
            String _strData = "";
            _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Only recorded columns can appear, since the helper receives nothing but the
            // dictionary; a setter not followed by SetDegisenler leaves its column out.
            _strData = "Insert INTO " + _tabloAdi + " " + _strData;
            return _strData;
        }
        public String GetLog()
        {
            // Uses the same entries GetUpdate and GetInsert would use at this moment, with no
            // table name added.
            String _strData = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strData;

        }

        #endregion
    }
}
