/*
 * Holds one record for the BVKBEYANDETAYOTOBUSBILET table and records which columns were changed,
 * so that insert, update and log text cover only those. Every column setter stores its value and
 * names its column in _kolonAdi. The caller must follow it with SetDegisenler(value) to move the
 * pair into _degisenObje before the next setter runs. GetInsert and GetUpdate then wrap
 * BelmeRo.Lib.Vt.SqlVtIslem's output in statement text for _tabloAdi, and GetLog returns that
 * helper's log text. The change set grows until SetDegisenlerBosalt() clears it.
 */
using System;
using System.Collections.Generic;
using Kent.Common;

namespace GenThk.Lib.CLib
{

    public class BvkBeyanDetayOtobusBiletCL
    {
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private String _log = "";

        /// <summary>
        /// Pending column name, written by each column setter and emptied by SetDegisenler.
        /// </summary>
        private String _kolonAdi = "";
        private String _sonucAciklama = "";
        private String _tabloAdi = "BVKBEYANDETAYOTOBUSBILET";
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        private long _beyanId = 0;
        /// <summary>
        /// Each ticket field is stored exactly as given, and none is computed from another. Setting
        /// KocanSayisi and KocandakiAdet, for instance, leaves Adet unchanged.
        /// </summary>
        private int _biletTuru = 0;
        private long _kocanSayisi = 0;
        private long _kocandakiAdet = 0;
        private String _seri = "";
        private long _cilt = 0;
        private long _bslBiletNo = 0;
        private long _btsBiletNo = 0;
        private long _adet = 0;
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private String _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        /// <summary>
        /// Begins with no recorded columns and KayitVarmi false.
        /// </summary>
        public BvkBeyanDetayOtobusBiletCL()
        {
            this._kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }
      
        #region get set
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

        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public String TabloAdi
        {
            get { return _tabloAdi; }
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// Reassigning the dictionary swaps out the change set that all later SQL builders read,
        /// and it is shared by reference with the caller.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public long BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }

        public int BiletTuru
        {
            get { return _biletTuru; }
            set { _biletTuru = value; _kolonAdi = "BILETTURU"; }
        }

        public long KocanSayisi
        {
            get { return _kocanSayisi; }
            set { _kocanSayisi = value; _kolonAdi = "KOCANSAYISI"; }
        }

        public long KocandakiAdet
        {
            get { return _kocandakiAdet; }
            set { _kocandakiAdet = value; _kolonAdi = "KOCANDAKIADET"; }
        }

        /// <summary>
        /// Seri is the only text column among the ticket fields; the rest are numeric.
        /// </summary>
        public String Seri
        {
            get { return _seri; }
            set { _seri = value; _kolonAdi = "SERI"; }
        }

        public long Cilt
        {
            get { return _cilt; }
            set { _cilt = value; _kolonAdi = "CILT"; }
        }

        public long BslBiletNo
        {
            get { return _bslBiletNo; }
            set { _bslBiletNo = value; _kolonAdi = "BSLBILETNO"; }
        }

        public long BtsBiletNo
        {
            get { return _btsBiletNo; }
            set { _btsBiletNo = value; _kolonAdi = "BTSBILETNO"; }
        }

        public long Adet
        {
            get { return _adet; }
            set { _adet = value; _kolonAdi = "ADET"; }
        }
        
        
        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }

        public int TaksitSayisi
        {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }            
        }

        public String LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        #endregion
 
        #region SINIF YAPICI METODLARI
        
        public void SetDegisenlerBosalt()
        {
            this._degisenObje.Clear();
        }
        /// <summary>
        /// Upper-cases its argument, which hides the pending field. If that column is recorded, its
        /// value becomes null with the key kept; otherwise nothing happens. A null argument throws.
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
        /// For example, Seri = "A" followed by SetDegisenler("A") stores SERI → "A". Calling
        /// SetDegisenler("B") straight after adds nothing, because the pending name was already
        /// cleared.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Filters on BVKBEYANID using the _beyanId field, so that value must be set even when it
        /// is not among the changed columns.
        /// </summary>
        public String GetUpdate()
        {
            String _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(this._degisenObje);
            _sql = "Update " + this._tabloAdi + " SET " + _sql + " Where BVKBEYANID = " + ObjeDonustur.KentLong(this._beyanId).ToString();
            return _sql;
        }
        /// <summary>
        /// Produces no WHERE clause and includes only the recorded columns.
        /// </summary>
        public String GetInsert()
        {
            String _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(this._degisenObje);
            _sql = "Insert INTO " + this._tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// Returns the helper's log text for the current change set without adding to it.
        /// </summary>
        public String GetLog()
        {
            String _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(this._degisenObje);
            return _sql;
        }
        #endregion
    }
}
