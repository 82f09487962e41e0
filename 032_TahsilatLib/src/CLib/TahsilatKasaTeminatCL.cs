/*
 * Holds one TAHSKASATEMINAT row in memory and turns the columns a caller marks as changed into an
 * UPDATE statement for that row. Each column setter stores its value and remembers its column name
 * as pending. A following SetDegisenler call records the value it is given under that name and
 * clears the pending name. GetUpdate then joins the SET list that SqlVtIslem.GetUpdate builds from
 * those recorded changes with a WHERE clause on the current Id. Calls must run as setter, then
 * SetDegisenler, and so on, before GetUpdate; SetDegisenlerBosalt starts a new batch.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Kasaya alınan bir teminat (TAHSKASATEMINAT satırı) ve iadesi.
    /// Set edilen kolon SetDegisenler ile değişenlere yazılır; GetUpdate yalnızca değişen kolonları günceller.
    /// </summary>
    public class TahsilatKasaTeminatCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name left by the most recent column setter; empty means nothing is
        /// pending. Each setter overwrites it, so setting KasaId and then IslemNo before one
        /// SetDegisenler call leaves only ISLEMNO pending, and the KasaId change is never recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "TAHSKASATEMINAT";
        /// <summary>
        /// Maps each upper-cased column name to the value passed to SetDegisenler. GetUpdate builds
        /// the SET part only from this, so a property changed but never passed to SetDegisenler
        /// stays out of the statement.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            // Assigning a new dictionary makes every later SetDegisenler, SetDegisenlerBosalt and
            // GetUpdate call work on that instance.
            set { _degisenObje = value; }
        }
        private long _id = 0;
        private long _kasaId = 0;
        private long _islemNo = 0;
        private DateTime? _islemTarihi = null;
        private long _bankaId = 0;
        private string _teslimEden = "";
        private string _hangiIsIcinAlindigi = "";
        private DateTime? _isinBslTarihi = null;
        private DateTime? _isinBtsTarihi = null;
        private DateTime? _temMekBslTarihi = null;
        private DateTime? _temMekBtsTarihi = null;
        private long _temIsKoduId = 0;
        private DateTime? _temMekTarihi = null;
        private string _temMekNosu = "";
        private decimal _temMekTutar = 0;
        private string _temMekAciklama = "";
        private int _temMekTuru = 0;
        private int _temMekCinsi = 0;
        private DateTime? _iadeTarihi = null;
        private string _iadeAciklama = "";
        private int _iadeSekli = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;

        public TahsilatKasaTeminatCL()
        {
            // The three flags and SonucAciklama are only held for callers; no method in this class
            // reads them.
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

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

        public long Id
        {
            get { return _id; }
            // Setting Id also makes ID pending, so a SetDegisenler call right after it puts ID
            // into the SET list. GetUpdate reads _id directly for the WHERE clause either way.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long KasaId
        {
            get { return _kasaId; }
            // Column names do not follow property names: KasaId is TAHSKASAID, BankaId is
            // SBTBANKAID, and TemMekTarihi is TEMINATMEKTARIHI while TemMekTutar is TEMMEKTUTAR.
            // Map columns by the string literal.
            set { _kasaId = value; _kolonAdi = "TAHSKASAID"; }
        }
        public long IslemNo
        {
            get { return _islemNo; }
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }
        public DateTime? IslemTarihi
        {
            get { return _islemTarihi; }
            set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; }
        }
        public long BankaId
        {
            get { return _bankaId; }
            set { _bankaId = value; _kolonAdi = "SBTBANKAID"; }
        }
        public string TeslimEden
        {
            get { return _teslimEden; }
            set { _teslimEden = value; _kolonAdi = "TESLIMEDEN"; }
        }
        public string HangiIsIcinAlindigi
        {
            get { return _hangiIsIcinAlindigi; }
            set { _hangiIsIcinAlindigi = value; _kolonAdi = "HANGIISICINALINDIGI"; }
        }
        public DateTime? IsinBslTarihi
        {
            get { return _isinBslTarihi; }
            set { _isinBslTarihi = value; _kolonAdi = "ISINBSLTARIHI"; }
        }
        public DateTime? IsinBtsTarihi
        {
            get { return _isinBtsTarihi; }
            set { _isinBtsTarihi = value; _kolonAdi = "ISINBTSTARIHI"; }
        }
        public DateTime? TemMekBslTarihi
        {
            get { return _temMekBslTarihi; }
            set { _temMekBslTarihi = value; _kolonAdi = "TEMMEKBSLTARIHI"; }
        }
        public DateTime? TemMekBtsTarihi
        {
            get { return _temMekBtsTarihi; }
            set { _temMekBtsTarihi = value; _kolonAdi = "TEMMEKBTSTARIHI"; }
        }
        public long TemIsKoduId
        {
            get { return _temIsKoduId; }
            // Recorded under the TahsilatKasaTeminatIsTanitimiCL table name plus ID.
            set { _temIsKoduId = value; _kolonAdi = "TAHSKASATEMINATISTANITIMIID"; }
        }
        public DateTime? TemMekTarihi
        {
            get { return _temMekTarihi; }
            set { _temMekTarihi = value; _kolonAdi = "TEMINATMEKTARIHI"; }
        }
        public string TemMekNosu
        {
            get { return _temMekNosu; }
            set { _temMekNosu = value; _kolonAdi = "TEMINATMEKNOSU"; }
        }
        public decimal TemMekTutar
        {
            get { return _temMekTutar; }
            set { _temMekTutar = value; _kolonAdi = "TEMMEKTUTAR"; }
        }
        public string TemMekAciklama
        {
            get { return _temMekAciklama; }
            set { _temMekAciklama = value; _kolonAdi = "TEMINATMEKACIKLAMA"; }
        }
        public int TemMekTuru
        {
            get { return _temMekTuru; }
            set { _temMekTuru = value; _kolonAdi = "TEMMEKTURU"; }
        }
        public int TemMekCinsi
        {
            get { return _temMekCinsi; }
            set { _temMekCinsi = value; _kolonAdi = "TEMMEKCINSI"; }
        }
        public DateTime? IadeTarihi
        {
            get { return _iadeTarihi; }
            set { _iadeTarihi = value; _kolonAdi = "IADETARIHI"; }
        }
        public string IadeAciklama
        {
            get { return _iadeAciklama; }
            set { _iadeAciklama = value; _kolonAdi = "IADEACIKLAMA"; }
        }
        public int IadeSekli
        {
            get { return _iadeSekli; }
            set { _iadeSekli = value; _kolonAdi = "IADESEKLI"; }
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

        public void SetDegisenlerBosalt()
        {
            // Drops every recorded change but keeps the pending column name, so a setter called
            // just before this is still recorded by the next SetDegisenler.
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişenlerde olan kolonu yerinde bırakıp değerini null yapar; değişenlerde olmayan kolon eklenmez.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the field of the same name, so this overload neither reads nor
            // clears the pending column from the last setter. Upper-casing matches the form that
            // SetDegisenler stores.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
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
            // Removing first lets a second record of the same column replace the earlier value
            // instead of making Add throw on a duplicate key. Example: IslemNo = 7;
            // SetDegisenler(7); IslemNo = 8; SetDegisenler(8) leaves ISLEMNO mapped to 8.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // The stored value is param, not the field, so GetUpdate receives what the caller
            // passes here.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the pending name means a second SetDegisenler with no new setter records
            // nothing.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _sqlstr = SqlVtIslem.GetUpdate(_degisenObje);
            // Produces Update TAHSKASATEMINAT SET, then the list SqlVtIslem.GetUpdate builds from
            // the dictionary, then Where ID = the _id passed through ObjeDonustur.KentLong. The
            // dictionary is not cleared here, so each call includes everything recorded since the
            // last SetDegisenlerBosalt.
            _sqlstr = "Update " + _tabloAdi + " SET " + _sqlstr + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlstr;
        }
    }
}
