/*
 * Holds one row of the SBTBANKA table plus result flags, and turns the columns marked as changed
 * into Insert, Update or log text. Each column setter stores its value and leaves the column name
 * for SetDegisenler, which records the supplied value in _degisenObje and clears that name. The
 * plain properties KayitVarmi, KayitEdildimi, IptalEdildimi, Log and SonucAciklama never set a
 * column name, so they never reach the SQL. GetUpdate, GetInsert and GetLog all read the same
 * dictionary, which lasts until SetDegisenlerBosalt() empties it.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable()]
    public class SbtBankaCL
    {
        #region Private Değişkenler ...
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        /// <summary>
        /// Only TabloAdi returns this field; GetUpdate and GetInsert write SBTBANKA as a literal,
        /// so a rename must touch all three places.
        /// </summary>
        private string _tabloAdi = "SBTBANKA";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        private long _parentId = 0;
        private long _kodu = 0;
        private string _adi = "";
        private int _islem = 0;
        private int _krediKartiHesabi = 0;
        private string _muhHesapKodu = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion

        public SbtBankaCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }

        #region Public Değişkenler ...
        /// <summary>
        /// This flag and the two after it are plain state with no column; setting them leaves any
        /// pending column name alone.
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Recording Id puts ID in the SET list too; the Where clause reads _id regardless.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID";}
        }
        public long ParentId
        {
            get { return _parentId; }
            set { _parentId = value; _kolonAdi = "PARENTID";}
        }
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU";}
        }
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI";}
        }
        public int Islem
        {
            get { return _islem; }
            set { _islem = value; _kolonAdi = "ISLEM";}
        }
        public int KrediKartiHesabi
        {
            get { return _krediKartiHesabi; }
            set { _krediKartiHesabi = value; _kolonAdi = "KREDIKARTIHESABI";}
        }
        public string MuhHesapKodu
        {
            get { return _muhHesapKodu; }
            set { _muhHesapKodu = value; _kolonAdi = "MUHHESAPKODU";}
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO";}
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID";}
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID";}
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI";}
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI";}
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID";}
        }
        #endregion
        #region Nesne Metodları ...
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The argument is uppercased before lookup, so 'kodu' finds KODU; the parameter hides the
        /// field, leaving any pending setter name untouched. A found column stays in the list with
        /// a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Call it straight after the setter it belongs to. Setting Kodu = 5 and then Adi before
        /// one call records only ADI; calling twice for ADI keeps just the second value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The SET fragment comes from SqlVtIslem; the row is matched on the _id field via
        /// KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string _query = "";
            _query = SqlVtIslem.GetUpdate(_degisenObje);
            _query = "Update SBTBANKA SET " + _query + " Where ID = " + _id.KentLong();
            return _query;
        }
        /// <summary>
        /// Inserts only the recorded columns; the list is not cleared afterwards, so call
        /// SetDegisenlerBosalt() before reusing the object.
        /// </summary>
        public string GetInsert()
        {
            string _query = "";
            _query = SqlVtIslem.GetInsert(_degisenObje);
            _query = "Insert INTO SBTBANKA " + _query;
            return _query;
        }
        /// <summary>
        /// Log text comes from the same change list as the SQL, so it covers the same recorded
        /// columns.
        /// </summary>
        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);            
        }
        #endregion
    }
}
