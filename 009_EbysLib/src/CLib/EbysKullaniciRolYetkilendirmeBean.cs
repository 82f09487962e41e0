/*
 * Holds one row of the EBYSKULLANICIROLYETKI table, which links a user-role entry to a role
 * parameter with a validity date, and emits SQL for the changed columns only. Tracked setters
 * store the value and set _kolonAdi to a column name. SetDegisenler copies that name and the value
 * it is given into _degisenObje. GetUpdate, GetInsert and GetLog build their text from that
 * dictionary through SqlVtIslem. For EbysKullaniciRowId and RolParametreRolId, the recorded column
 * names are not formed from the property names, so the generated SQL uses the names given in their
 * setters.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Opts the bean into runtime serialization, change dictionary and DataTable included.
    /// </summary>
    [System.Serializable]
    public class EbysKullaniciRolYetkilendirmeBean
    {
        /// <summary>
        /// Unlike the other beans, every field here has an explicit initializer; the constructor
        /// then sets several of them to the same values again.
        /// </summary>
        private long _id = 0;
        private long _ebysKullaniciRowId = 0;
        private long _rolParametreRolID = 0;
        private DateTime? _gecerlilikTarihi;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;
        private string _tabloAdi = "EBYSKULLANICIROLYETKI";
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        private long _sonKodu = 0;
        /// <summary>
        /// Column chosen by the most recent tracked setter, consumed and cleared by SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Changed columns and their values; this is what the SQL builders below read.
        /// </summary>
        System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// Named after the table and left empty by this class; callers use
        /// DtEbysKullaniciRolYetkilendirme to read or replace it.
        /// </summary>
        System.Data.DataTable dtEbysKullaniciRolYetkilendirme = new System.Data.DataTable("EBYSKULLANICIROLYETKI");
        /// <summary>
        /// Starts with cleared flags and an empty change set, so only columns recorded from this
        /// point on appear in generated SQL.
        /// </summary>
        public EbysKullaniciRolYetkilendirmeBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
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
        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Id both keys the WHERE clause of GetUpdate and, through its setter, makes ID the pending
        /// column.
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
        /// The setter records its value under EBYSKULLANICIROLID, so that is the column name the
        /// generated SQL uses for it.
        /// </summary>
        public long EbysKullaniciRowId
        {
            get
            {
                return _ebysKullaniciRowId;
            }
            set
            {
                _ebysKullaniciRowId = value;
                _kolonAdi = "EBYSKULLANICIROLID";
            }
        }
        /// <summary>
        /// The setter records its value under EBYSKULLANICIPARAMETREROLID.
        /// </summary>
        public long RolParametreRolId
        {
            get
            {
                return _rolParametreRolID;
            }
            set
            {
                _rolParametreRolID = value;
                _kolonAdi = "EBYSKULLANICIPARAMETREROLID";
            }
        }
        public DateTime? GecerlilikTarihi
        {
            get
            {
                return _gecerlilikTarihi;
            }
            set
            {
                _gecerlilikTarihi = value;
                _kolonAdi = "GECERLILIKTARIHI";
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
        /// Not tracked: this setter and those of SiraNo and SonucAciklama leave _kolonAdi alone, so
        /// these values stay on the bean.
        /// </summary>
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
        public string SiraNo
        {
            get
            {
                return _siraNo;
            }
            set
            {
                _siraNo = value;
            }
        }
        public string SonucAciklama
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
        public System.Data.DataTable DtEbysKullaniciRolYetkilendirme
        {
            get
            {
                return dtEbysKullaniciRolYetkilendirme;
            }
            set
            {
                dtEbysKullaniciRolYetkilendirme = value;
            }
        }
        /// <summary>
        /// Drops every recorded column so the bean can record a new set of changes.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The name comes from the argument, which hides the field. Only an already recorded column
        /// is changed, and its value becomes null.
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
        /// Moves the pending column into the change set with param as its value, replacing any
        /// earlier value for the same column, then empties the pending name. Example:
        /// RolParametreRolId = 4 followed by SetDegisenler(4) stores EBYSKULLANICIPARAMETREROLID
        /// -&gt; 4. If no tracked setter ran first, the empty name fails the length check and
        /// nothing is stored.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Builds "Update EBYSKULLANICIROLYETKI SET &lt;fragment&gt; Where ID = &lt;id&gt;" from
        /// SqlVtIslem.GetUpdate and the id converted by ObjeDonustur.KentLong; the change set is
        /// left intact afterwards.
        /// </summary>
        public string GetUpdate()
        {
            string Update = "";
            Update = SqlVtIslem.GetUpdate(_degisenObje);
            Update = "Update EBYSKULLANICIROLYETKI" +
                      " SET " + Update +
                      " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return Update;
        }
        /// <summary>
        /// Adds "Insert INTO EBYSKULLANICIROLYETKI " in front of the insert fragment, so only
        /// recorded columns, under their recorded names, are inserted.
        /// </summary>
        public string GetInsert()
        {
            string Insert = "";
            Insert = SqlVtIslem.GetInsert(_degisenObje);
            Insert = "Insert INTO EBYSKULLANICIROLYETKI " + Insert;
            return Insert;
        }
        /// <summary>
        /// Gets the log text for the change set from SqlVtIslem.GetLog without touching the Log
        /// property.
        /// </summary>
        public string GetLog()
        {
            string Log = SqlVtIslem.GetLog(_degisenObje);
            return Log;
        }
    }
}
