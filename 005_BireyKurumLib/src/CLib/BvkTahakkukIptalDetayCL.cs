/*
 * Holds one row of the BVKTAHAKKUKIPTALDETAY table, including borrowed and cancelled amounts, and
 * produces insert, update and log text from the columns recorded as changed. A column setter
 * leaves its column name pending, and SetDegisenler(value) stores that name with a value in the
 * change dictionary. GetUpdate and GetInsert pass the dictionary to SqlVtIslem and add the table
 * name, plus a WHERE on Id for updates. The dictionary keeps its entries until SetDegisenlerBosalt
 * clears it, so one object can build several statements from the same change set.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.Lib.CLib
{
    public class BvkTahakkukIptalDetayCL
    {
        /// <summary>
        /// Flags for callers only; nothing in this class reads them after the constructor.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Single pending column name set by column setters and cleared by SetDegisenler; setting
        /// two properties before recording keeps only the second name.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKTAHAKKUKIPTALDETAY"; // Tablonun adı
        /// <summary>
        /// Change set of upper-case column name to recorded value; only these columns appear in the
        /// generated text.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private int _yili = 0;
        private long _tahakkukIptalBaslikId = 0;
        private long _tahakkukDetayId = 0;
        private string _tahakkukAciklama = "";
        /// <summary>
        /// The Borc and Iptal amounts are independent fields, and nothing here derives a total from
        /// its parts, so each total must be set and recorded by the caller like any other column.
        /// </summary>
        private decimal _borcTutar = 0;
        private decimal _borcKdv = 0;
        private decimal _borcToplam = 0;
        private decimal _iptalTutar = 0;
        private decimal _iptalKdv = 0;
        private decimal _iptalToplam = 0;
        private long _tahakkukTecilBaslikId = 0;
        private long _tahakkukTecilBaslikTclTksId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public BvkTahakkukIptalDetayCL()
        {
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
            set { _tabloAdi = value; }
        }

        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Used both in GetUpdate's WHERE clause, which always reads the field, and, if recorded,
        /// as an ordinary changed column.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public long TahakkukIptalBaslikId
        {
            get { return _tahakkukIptalBaslikId; }
            // The column names carry a BVK prefix that the property names lack, so keys passed to
            // SetDegisenlerBosalt(string) must use the column name.
            set { _tahakkukIptalBaslikId = value; _kolonAdi = "BVKTAHAKKUKIPTALBASLIKID"; }
        }
        public long TahakkukDetayId
        {
            get { return _tahakkukDetayId; }
            set { _tahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID"; }
        }
        public string TahakkukAciklama
        {
            get { return _tahakkukAciklama; }
            set { _tahakkukAciklama = value; _kolonAdi = "TAHAKKUKACIKLAMA"; }
        }
        public decimal BorcTutar
        {
            get { return _borcTutar; }
            set { _borcTutar = value; _kolonAdi = "BORCTUTAR"; }
        }
        public decimal BorcKdv
        {
            get { return _borcKdv; }
            set { _borcKdv = value; _kolonAdi = "BORCKDV"; }
        }
        public decimal BorcToplam
        {
            get { return _borcToplam; }
            set { _borcToplam = value; _kolonAdi = "BORCTOPLAM"; }
        }
        public decimal IptalTutar
        {
            get { return _iptalTutar; }
            set { _iptalTutar = value; _kolonAdi = "IPTALTUTAR"; }
        }
        public decimal IptalKdv
        {
            get { return _iptalKdv; }
            set { _iptalKdv = value; _kolonAdi = "IPTALKDV"; }
        }
        public decimal IptalToplam
        {
            get { return _iptalToplam; }
            set { _iptalToplam = value; _kolonAdi = "IPTALTOPLAM"; }
        }

        public long TahakkukTecilBaslikId
        {
            get { return _tahakkukTecilBaslikId; }
            set { _tahakkukTecilBaslikId = value; _kolonAdi = "BVKTAHAKKUKTECILBASLIKID"; }
        }

        public long TahakkukTecilBaslikTclTksId
        {
            get { return _tahakkukTecilBaslikTclTksId; }
            // This column name is also not just the property name upper-cased; use it exactly when
            // working with the dictionary directly.
            set { _tahakkukTecilBaslikTclTksId = value; _kolonAdi = "BVKTAHAKKUKTECILBASLIKTCLTKSID"; }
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
            _degisenObje.Clear();
        }

        /// <summary>
        /// Replaces the value of one recorded column with null and keeps the entry, so the column
        /// is still written, as null; a column not yet recorded stays absent, and a null argument
        /// throws.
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
        /// Example: after BorcTutar = 100m, SetDegisenler(100m) stores BORCTUTAR -&gt; 100 and
        /// clears the pending name; the stored value is param, not necessarily the field.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first avoids a duplicate-key exception and lets the latest value win when a
            // column is recorded again.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no pending name, for instance a second call without a setter in between,
            // nothing is added.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _durum = "";
            _durum = SqlVtIslem.GetUpdate(_degisenObje);
            // Example: with Id 7 this yields "Update BVKTAHAKKUKIPTALDETAY SET <text from
            // SqlVtIslem.GetUpdate> Where ID = 7".
            _durum = "Update " + _tabloAdi + " SET " + _durum + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _durum;
        }
        public string GetInsert()
        {
            string _durum = "";
            _durum = SqlVtIslem.GetInsert(_degisenObje);
            // Adds only the table name; the column and value text comes from SqlVtIslem.GetInsert.
            _durum = "Insert INTO " + _tabloAdi + " " +  _durum;
            return _durum;
        }

        public string GetLog()
        {
            // The SqlVtIslem log text is returned as it is, with no table name or Id.
            string _durum = SqlVtIslem.GetLog(_degisenObje);
            return _durum;
        }
    }



}
