/*
 * Holds one row of the EBYSKULLANICIROL table and generates SQL from the columns marked as
 * changed. The mechanism has two steps. A tracked setter stores its field and writes its column
 * name into _kolonAdi. SetDegisenler then records that name with the value passed in _degisenObje
 * and clears the pending name. GetUpdate and GetInsert turn the recorded pairs into statement text
 * through SqlVtIslem, and GetUpdate adds a WHERE clause on ID. A setter with no matching
 * SetDegisenler call leaves the column out of the SQL.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Marks the type for runtime serialization, which covers all of its fields.
    /// </summary>
    [System.Serializable]
    public class EbysKullaniciRolBean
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
        private string _tabloAdi = "EBYSKULLANICIROL";
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        private string _sonucAciklama = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        private long _sonKodu;
        /// <summary>
        /// Pending column name that links a tracked setter to the next SetDegisenler call; only the
        /// setter called last before that call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Change set keyed by column name; a key is stored once, and a later value for the same
        /// column replaces the earlier one.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// DataTable named EBYSKULLANICIROL that no method in the class fills; it is exposed
        /// through DtEbysKullaniciRol.
        /// </summary>
        private System.Data.DataTable dtEbysKullaniciRol = new System.Data.DataTable("EBYSKULLANICIROL");
        /// <summary>
        /// Puts the flags, SonKodu and the change set into their empty start state; the field
        /// initializers have already created a ServisIstek, and this creates another.
        /// </summary>
        public EbysKullaniciRolBean()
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
        /// The Id setter also queues ID as a changed column. GetUpdate reads _id directly for its
        /// WHERE clause, whether or not ID was recorded.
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
        /// Validity date, recorded under GECERLILIKTARIHI when followed by SetDegisenler.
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
        /// This setter and those of SiraNo and SonucAciklama keep their values on the bean only;
        /// they are not column-tracked.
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
        public System.Data.DataTable DtEbysKullaniciRol
        {
            get
            {
                return dtEbysKullaniciRol;
            }
            set
            {
                dtEbysKullaniciRol = value;
            }
        }
        /// <summary>
        /// Removes every recorded column at once, for instance before a new set of changes is
        /// recorded on the same bean.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nulls the value of an already recorded column given by the argument, which hides the
        /// field; an unrecorded column name is ignored rather than added.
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
        /// Stores param under the pending column, replacing any earlier value for that column, then
        /// resets the pending name to empty. Example: Kodu = 3 then SetDegisenler(3) stores KODU
        /// -&gt; 3. Calling SetDegisenler(4) right away finds an empty name, so the length check
        /// stops the Add and the change set still holds KODU -&gt; 3.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Builds "Update EBYSKULLANICIROL SET &lt;fragment&gt; Where ID = &lt;id&gt;". The
        /// fragment comes from SqlVtIslem.GetUpdate over the change set, and the id is _id after
        /// ObjeDonustur.KentLong, so with Id 9 the statement ends in "Where ID = 9".
        /// </summary>
        public string GetUpdate()
        {
            string Update = "";
            Update = SqlVtIslem.GetUpdate(_degisenObje);
            Update = "Update EBYSKULLANICIROL" +
                     
                      " SET " + Update +
                      " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return Update;
        }
        /// <summary>
        /// Adds "Insert INTO EBYSKULLANICIROL " in front of SqlVtIslem's insert fragment, so the
        /// column list equals the recorded keys.
        /// </summary>
        public string GetInsert()
        {
            string Insert = "";
            Insert = SqlVtIslem.GetInsert(_degisenObje);
            Insert = "Insert INTO EBYSKULLANICIROL " + Insert;
            return Insert;
        }
        /// <summary>
        /// Delegates log text generation for the change set to SqlVtIslem.GetLog.
        /// </summary>
        public string GetLog()
        {
            string Log = SqlVtIslem.GetLog(_degisenObje);
            return Log;
        }
    }
}
