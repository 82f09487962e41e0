/*
 * Represents one payment row of TAHSKASAODEME and produces an UPDATE for just the columns a caller
 * has recorded. Writing a column property keeps the value in its field and parks the column name
 * in _kolonAdi. SetDegisenler turns that parked name plus its argument into an entry of
 * _degisenObje and clears the parked name. GetUpdate sends those entries to SqlVtIslem.GetUpdate
 * for the SET text and filters on _id. Entries stay until SetDegisenlerBosalt() clears them, so
 * clearing belongs after each statement is used.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Kasadan yapılan bir ödeme (TAHSKASAODEME satırı).
    /// Set edilen kolon SetDegisenler ile değişenlere yazılır; GetUpdate yalnızca değişen kolonları günceller.
    /// </summary>
    public class TahsilatKasaOdemeCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        /// <summary>
        /// Only the last setter's column is kept. Setting Tutar then Tarih before one SetDegisenler
        /// records only TARIH.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "TAHSKASAODEME";
        /// <summary>
        /// The stored value is the SetDegisenler argument. After Tutar = 150, SetDegisenler(150m)
        /// records TUTAR = 150, and the field alone is never sent.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Replacing the dictionary sends all later recording and building to the new instance.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Fields start at zero, empty or null and appear in no statement until recorded.
        /// </summary>
        private long _id = 0;
        private long _kasaId = 0;
        private int _yili = 0;
        private long _islemNo = 0;
        private DateTime? _tarih = null;
        private decimal _tutar = 0;
        private long _sicilId = 0;
        private string _odemeAdiSoyadi = "";
        private int _odemeTuru = 0;
        private long _bankaId = 0;
        private string _aciklama = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;

        public TahsilatKasaOdemeCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// Flags and result text for the caller; they name no column.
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
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Id marks ID like any other column, but the filter still uses _id.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long KasaId
        {
            get { return _kasaId; }
            set { _kasaId = value; _kolonAdi = "TAHSKASAID"; }
        }
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public long IslemNo
        {
            get { return _islemNo; }
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }
        public DateTime? Tarih
        {
            get { return _tarih; }
            set { _tarih = value; _kolonAdi = "TARIH"; }
        }
        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; _kolonAdi = "TUTAR"; }
        }
        /// <summary>
        /// SicilId records BVKSICILID, KasaId records TAHSKASAID and BankaId records SBTBANKAID, so
        /// keys cannot be derived from property names.
        /// </summary>
        public long SicilId
        {
            get { return _sicilId; }
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        public string OdemeAdiSoyadi
        {
            get { return _odemeAdiSoyadi; }
            set { _odemeAdiSoyadi = value; _kolonAdi = "ODEMEADISOYADI"; }
        }
        public int OdemeTuru
        {
            get { return _odemeTuru; }
            set { _odemeTuru = value; _kolonAdi = "ODEMETURU"; }
        }
        public long BankaId
        {
            get { return _bankaId; }
            set { _bankaId = value; _kolonAdi = "SBTBANKAID"; }
        }
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public string LogIslemNo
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

        /// <summary>
        /// Use this after the update has been issued. GetUpdate keeps the list, so skipping this
        /// call sends the same columns next time.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişenlerde olan kolonu yerinde bırakıp değerini null yapar; değişenlerde olmayan kolon eklenmez.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Works on its own argument, not the field it hides. Case is ignored, so "tutar" nulls
            // TUTAR if it is present, and a null argument throws.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // The column stays in the list, now paired with null.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Son set edilen kolonu verilen değerle değişenlere yazar; bekleyen kolon yoksa bir şey eklemez.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Recording a column again replaces its value instead of adding a second key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // Without a pending name nothing is recorded.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing means a new setter must run before the next recording.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _sqlstr = SqlVtIslem.GetUpdate(_degisenObje);
            // Set Id to the row's key before building; the string is returned, not executed.
            _sqlstr = "Update " + _tabloAdi + " SET " + _sqlstr + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlstr;
        }
    }
}
