/*
 * Holds one EBYSEVRAKFIZIKIEKLER row and produces UPDATE and INSERT text from the columns the
 * caller has recorded as changed. Each tracked setter stores its value and names its column.
 * SetDegisenler then moves the value passed to it into the change dictionary. GetUpdate, GetInsert
 * and GetLog read only that dictionary. The Adi setter rewrites straight single quotes before
 * storing. EbysEvrakFizikiEklerType wraps a bean with a list, outcome fields, arama fields and
 * DataSets for passing a request and its reply together.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Kent.Common;
using System.Data.OleDb;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Serializable, so the change dictionary and DataTable are serialized together with the column
    /// values.
    /// </summary>
    [Serializable]
    public class EbysEvrakFizikiEklerBean
    {
        #region Variables
        private Int64 _ebysEvrakId;
        /// <summary>
        /// Row key; GetUpdate always puts it in the WHERE clause, whether or not ID is in the
        /// dictionary.
        /// </summary>
        private Int64 _id;
        private Int64 _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private bool _iptalEdildimi;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private Int64 _linkId;
        private Int64 _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private Int64 _sonKodu;
        private String _adi = "";
        /// <summary>
        /// Maps column name to value for each recorded change; it is the only input to the SQL and
        /// log text.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Name of the column whose setter ran last. SetDegisenler reads it and resets it to empty,
        /// so a second setter before that call replaces the first name.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Same text as the table literal in GetUpdate and GetInsert; keep them equal.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKFIZIKIEKLER";
        private DataTable dtEbysEvrakFizikiEkler = new DataTable("EBYSEVRAKFIZIKIEKLER");
        #endregion

        #region Constructor
        /// <summary>
        /// Empties the change dictionary and clears the flags and result code, so no column is
        /// pending on a new bean.
        /// </summary>
        public EbysEvrakFizikiEklerBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Bean Uzantıları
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
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public Int64 SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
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
        /// Also marks ID as pending, so SetDegisenler right after puts ID into the generated column
        /// list.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        
        public Int64 EbysEvrakId
        {
            get { return _ebysEvrakId; }
            set
            {
                _ebysEvrakId = value;
                _kolonAdi = "EBYSEVRAKID";
            }
        }
        /// <summary>
        /// Unlike the other tracked setters, this one changes the value: every straight single
        /// quote becomes ’. For example, O'Brien is stored as O’Brien. A null value throws
        /// NullReferenceException from Replace.
        /// </summary>
        public String Adi
        {
            get { return _adi; }
            set
            {
                _adi = value.Replace("'", "’");
                _kolonAdi = "ADI";
            }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public Int64 SonKayitKullaniciId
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
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// Untracked: the pending column stays as it was, so SetDegisenler after this records under
        /// the previous column, or records nothing.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public DataTable DtEbysEvrakFizikiEkler
        {
            get { return dtEbysEvrakFizikiEkler; }
            set { dtEbysEvrakFizikiEkler = value; }
        }
        #endregion

        #region Bean Fonks.
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// An existing entry becomes null and stays in the dictionary; an absent column is not
        /// added. The parameter hides the pending-column field, which is left untouched.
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
        /// Call right after a tracked setter with the value to record. For example, Adi = "X" then
        /// SetDegisenler(Adi) stores ADI → the quote-rewritten text, while passing the raw string
        /// would store it unchanged.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column set twice keep the latest value; Dictionary.Add would
            // throw on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name, after an untracked setter or a repeated call, adds nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Reset so that each setter feeds at most one recorded value.
            _kolonAdi = "";
        }

        /// <summary>
        /// Returns "Update EBYSEVRAKFIZIKIEKLER SET " followed by SqlVtIslem's fragment and " Where
        /// ID = " with _id converted by ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + "EBYSEVRAKFIZIKIEKLER" + " SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }
        /// <summary>
        /// Puts "Insert INTO EBYSEVRAKFIZIKIEKLER " in front of the text SqlVtIslem.GetInsert
        /// builds from the recorded columns.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + "EBYSEVRAKFIZIKIEKLER" + " " + sonuc;
            return sonuc;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the change dictionary without storing it in Log.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
        #endregion
    }
    /// <summary>
    /// Bundles one request and its result: a single bean, a list of beans, the outcome flag and
    /// text, a ServisIstek, the arama fields and two DataSets.
    /// </summary>
    public class EbysEvrakFizikiEklerType
    {
        public EbysEvrakFizikiEklerBean EbysEvrakFizikiEklerBilgisi = new EbysEvrakFizikiEklerBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysEvrakFizikiEklerBean> Liste = new List<EbysEvrakFizikiEklerBean>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public string aramaAdi = "";
        public Int64 aramaEvrakID = 0;
        public int aramaTuru = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Rebuilds the bean, list and ServisIstek and resets the arama fields to the values their
        /// initialisers already set.
        /// </summary>
        public EbysEvrakFizikiEklerType()
        {
            this.aramaTuru = 0;
            this.aramaEvrakID = 0;
            this.aramaAdi = "";
            this.EbysEvrakFizikiEklerBilgisi = new EbysEvrakFizikiEklerBean();
            this.Liste = new List<EbysEvrakFizikiEklerBean>();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
