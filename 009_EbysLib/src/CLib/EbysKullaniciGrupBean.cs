/*
 * Holds one row of the EBYSKULLANICIGRUP table and builds INSERT or UPDATE text from only the
 * columns recorded as changed. Tracked setters, including the one for the validity date
 * GecerlilikTarihi, store the value and set _kolonAdi to their column name. SetDegisenler then
 * copies the name and value into _degisenObje and clears _kolonAdi. GetUpdate, GetInsert and
 * GetLog each hand that dictionary to SqlVtIslem, so the caller must pair every tracked setter
 * with a SetDegisenler call before building a statement. GetUpdate limits its update to the row
 * whose ID equals the bean's Id.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// The attribute opts this type, including its dictionary, DataTable and ServisIstek fields,
    /// into runtime serialization.
    /// </summary>
    [System.Serializable]
    public class EbysKullaniciGrupBean
    {
        private long _id;
        private long _kodu;
        private string _adi = "";
        private DateTime? _gecerlilikTarihi;
        private string _aciklama;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _tabloAdi = "EBYSKULLANICIGRUP";
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        private string _sonucAciklama = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        private long _sonKodu;
        /// <summary>
        /// Name of the column waiting for SetDegisenler; each tracked setter overwrites it, and it
        /// is empty once SetDegisenler has run or when no tracked setter has run yet.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Column-to-value pairs that make up the next generated statement; the DegisenObje setter
        /// can swap in another dictionary, and the methods below then work on that one.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// Table named after the database table; it stays empty unless a caller fills it through
        /// DtEbysKullaniciGrup.
        /// </summary>
        private System.Data.DataTable dtEbysKullaniciGrup = new System.Data.DataTable("EBYSKULLANICIGRUP");
        /// <summary>
        /// Clears the change set and sets the status flags and SonKodu to their start values, so
        /// the first SetDegisenler call starts the record of changes.
        /// </summary>
        public EbysKullaniciGrupBean()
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
        /// Besides storing the key, the setter makes ID pending. Call SetDegisenler only if the id
        /// itself should be written; otherwise set another tracked property before the next
        /// SetDegisenler, or ID is recorded with that value.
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
        public string Adi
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
        /// <summary>
        /// Tracked as GECERLILIKTARIHI; a null date can be recorded like any other value, since
        /// SetDegisenler stores whatever object it receives.
        /// </summary>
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
        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                _kolonAdi = "ACIKLAMA";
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
        /// Untracked, like SiraNo and SonucAciklama below: these setters leave _kolonAdi unchanged
        /// and so never reach the change set.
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
        public System.Data.DataTable DtEbysKullaniciGrup
        {
            get
            {
                return dtEbysKullaniciGrup;
            }
            set
            {
                dtEbysKullaniciGrup = value;
            }
        }
        /// <summary>
        /// Removes all recorded columns; GetUpdate and GetInsert never do this themselves, so
        /// repeated calls keep the same column list until this runs.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so the lookup uses the caller's name. A
        /// recorded column keeps its key but its value becomes null, and an unrecorded name adds
        /// nothing.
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
        /// Takes the name left by the last tracked setter, removes any existing entry with that
        /// key, adds the new pair, and clears the name. Example: GecerlilikTarihi = d followed by
        /// SetDegisenler(d) gives GECERLILIKTARIHI -&gt; d. A second SetDegisenler without a setter
        /// in between finds an empty name and records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Produces "Update EBYSKULLANICIGRUP SET &lt;fragment&gt; Where ID = &lt;id&gt;", with the
        /// fragment from SqlVtIslem.GetUpdate and the id converted by ObjeDonustur.KentLong. For Id
        /// 12 the filter reads "Where ID = 12".
        /// </summary>
        public string GetUpdate()
        {
            string Update = "";
            Update = SqlVtIslem.GetUpdate(_degisenObje);
            Update = "Update EBYSKULLANICIGRUP" +
                      " SET " + Update +
                      " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return Update;
        }
        /// <summary>
        /// Adds the prefix "Insert INTO EBYSKULLANICIGRUP " to SqlVtIslem's insert fragment for the
        /// change set; any column without a SetDegisenler call is absent from the insert.
        /// </summary>
        public string GetInsert()
        {
            string Insert = "";
            Insert = SqlVtIslem.GetInsert(_degisenObje);
            Insert = "Insert INTO EBYSKULLANICIGRUP " + Insert;
            return Insert;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the same change set; the Log property is not updated
        /// here.
        /// </summary>
        public string GetLog()
        {
            string Log = SqlVtIslem.GetLog(_degisenObje);
            return Log;
        }
    }
}
