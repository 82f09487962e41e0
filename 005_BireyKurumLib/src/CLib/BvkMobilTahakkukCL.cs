/*
 * Represents one BVKMOBILTAHAKKUK row and turns its changed columns into SQL text. Setting a
 * property remembers its column in _kolonAdi. SetDegisenler(value) then moves that column and
 * value into _degisenObje and forgets the name, so the setter must come directly before it.
 * GetInsert and GetUpdate wrap the SqlVtIslem fragments with this table name, while GetLog returns
 * its fragment unchanged. The KayitVarmi, KayitEdildimi, IptalEdildimi and Log members are plain
 * state that these methods never read.
 */
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;

using System;

using System.Collections.Generic;


namespace BireyKurum.Lib.CLib
{
    public class BvkMobilTahakkukCL
    {    //Base Metodlar
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKMOBILTAHAKKUK";
        /// <summary>
        /// Starts empty through the constructor. Entries persist across GetInsert and GetUpdate
        /// calls until SetDegisenlerBosalt() clears them.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        //Base Metodlar

        private long _id = 0;
        private long _mobilBeyanId = 0;
        private long _sira = 0;
        private long _vergiId = 0;
        private long _tahakkukId = 0;
        private decimal _fiyati = 0;
        private decimal _carpan = 0;
        private decimal _bolen = 0;
        private decimal _tutar = 0;
        private decimal _kdv = 0;
        private decimal _toplam = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;

        public BvkMobilTahakkukCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        
    public bool KayitVarmi { get { return _kayitVarmi;} set{_kayitVarmi = value;} }

    public bool KayitEdildimi { get { return _kayitEdildimi;} set{_kayitEdildimi = value;} }

    public bool IptalEdildimi { get { return _iptalEdildimi;} set{_iptalEdildimi = value;} }

    public string Log { get { return _log;} set{_log = value;} }

    public string TabloAdi { get{return _tabloAdi;} }

    public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

    public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }

    public long MobilBeyanId { get { return _mobilBeyanId; } set { _mobilBeyanId = value; _kolonAdi = "BVKMOBILBEYANID"; } }

    public long Sira { get { return _sira; } set { _sira = value; _kolonAdi = "SIRA"; } }

    /// <summary>
    /// Property and column names differ here: VergiId is recorded as SBTVERGIKALEMIID and
    /// TahakkukId as BVKTAHAKKUKDETAYID.
    /// </summary>
    public long VergiId { get { return _vergiId; } set { _vergiId = value; _kolonAdi = "SBTVERGIKALEMIID"; } }

    public long TahakkukId { get { return _tahakkukId; } set { _tahakkukId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; } }

    /// <summary>
    /// The six amount properties are stored as given. Nothing in this class computes Tutar, Kdv or
    /// Toplam from Fiyati, Carpan or Bolen.
    /// </summary>
    public decimal Fiyati { get { return _fiyati; } set { _fiyati = value; _kolonAdi = "FIYATI"; } }

    public decimal Carpan { get { return _carpan; } set { _carpan = value; _kolonAdi = "CARPAN"; } }

    public decimal Bolen { get { return _bolen; } set { _bolen = value; _kolonAdi = "BOLEN"; } }

    public decimal Tutar { get { return _tutar; } set { _tutar = value; _kolonAdi = "TUTAR"; } }

    public decimal Kdv { get { return _kdv; } set { _kdv = value; _kolonAdi = "KDV"; } }

    public decimal Toplam { get { return _toplam; } set { _toplam = value; _kolonAdi = "TOPLAM"; } }

    public string LogIslemNo { get { return _logIslemNo; } set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; } }

    public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }

    public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }

    public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }

    public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }

    public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

    

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets the value of an already recorded column to null and does nothing for an unknown
        /// name. The parameter hides the field, so the pending setter column survives this call.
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

        // dışardan gönderilen değişkeni controlden geçirerek doldurur !!!!
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Dropping an existing entry first keeps Dictionary.Add from throwing when the same
            // column is written twice, so the last value wins.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // For example, Sira = 2 followed by SetDegisenler(2) records SIRA as 2. Calling
            // SetDegisenler with no setter before it finds an empty name and records nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // The name is reset so that the next recorded column must come from a new setter call.
            _kolonAdi = "";
        }

        /// <summary>
        /// Behaves like SetDegisenlerBosalt(string): the column stays in the record with a null
        /// value.
        /// </summary>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }


        public string GetUpdate()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // Ends with Where ID = and _id converted through ObjeDonustur.KentLong, so Id must
            // hold the target row's key before this is called.
            _commn = "Update " + _tabloAdi + " SET " + _commn + " Where ID = " + ObjeDonustur.KentLong(_id) + "";

            return _commn;
        }

        public string GetInsert()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);

            // The fragment from SqlVtIslem.GetInsert supplies everything after the table name.
            _commn = "Insert INTO " + _tabloAdi + " " + _commn + "";

            return _commn;
        }

        public string GetLog()
        {
            string _commn = "";

            _commn = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
        

            
            return _commn;
        }

    }  
}
