/*
 * Holds one row of the EBYSARSIVFORMAT table and turns only its changed columns into SQL text.
 * Each tracked property setter stores its value and notes its column name in _kolonAdi. A
 * following SetDegisenler(value) call moves that name and value into the _degisenObje dictionary
 * and clears the pending name. GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem
 * and add the table name, and GetUpdate also adds a filter on the current Id. The calls must come
 * in this order: set a property, call SetDegisenler, repeat for each column, then build the
 * statement.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System;
namespace Ebys.Lib.CLib
{
    [System.Serializable]
    public class EbysArsivFormatBean
    {
        private long _id;
        private long _kodu;
        private string _adi = "";
        private string _aciklama;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _tabloAdi = "EBYSARSIVFORMAT";
        private bool _kayitVarmi ;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        private string _sonucAciklama = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _log = "";
        private long _sonKodu;
        /// <summary>
        /// Column name of the tracked property set most recently and not yet recorded by
        /// SetDegisenler; empty means nothing is pending. Each tracked setter overwrites it, so
        /// when two setters run before one SetDegisenler call, only the second column is recorded.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Changed columns keyed by column name, each with its new value; this is the only input
        /// GetUpdate, GetInsert and GetLog read.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// Named after the table, but no method here fills it; callers read or replace it through
        /// DtEbysArsivFormat.
        /// </summary>
        private System.Data.DataTable dtEbysArsivFormat = new System.Data.DataTable("EBYSARSIVFORMAT");
        /// <summary>
        /// A new bean starts with no pending column and an empty change set, so nothing is recorded
        /// until a tracked setter is followed by SetDegisenler.
        /// </summary>
        public EbysArsivFormatBean()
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
        /// Setting Id also makes ID the pending column, so a SetDegisenler call straight after it
        /// records the id as a changed column. Id is also the value GetUpdate puts in its WHERE
        /// clause.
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
        /// IptalEdildimi, SiraNo and SonucAciklama leave _kolonAdi untouched, so they never enter
        /// the change set or the generated SQL.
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
        public System.Data.DataTable DtEbysArsivFormat
        {
            get
            {
                return dtEbysArsivFormat;
            }
            set
            {
                dtEbysArsivFormat = value;
            }
        }
        /// <summary>
        /// Removes every recorded column; the constructor calls it, and callers can call it so the
        /// next statement starts with no columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Works on its argument, not on the pending field. If that column is already recorded, its
        /// value is replaced with null; a column that is not recorded stays absent.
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
        /// Records param under the pending column name, then clears the name. Example: setting Adi
        /// = "A" makes ADI pending, and SetDegisenler("A") stores ADI -&gt; "A". Setting Adi again
        /// and calling SetDegisenler("B") replaces that entry, because the old key is removed
        /// before Add. With nothing pending, the length check skips the Add.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Wraps the fragment SqlVtIslem.GetUpdate makes from the change set as "Update
        /// EBYSARSIVFORMAT SET ... Where ID = n", with n taken from _id through
        /// ObjeDonustur.KentLong; with Id 7 the statement ends in " Where ID = 7". The change set
        /// is kept afterwards.
        /// </summary>
        public string GetUpdate()
        {
            string Update = "";
            Update = SqlVtIslem.GetUpdate(_degisenObje);
            Update = "Update EBYSARSIVFORMAT" +
                      " SET " + Update +
                      " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return Update;
        }
        /// <summary>
        /// Adds the prefix "Insert INTO EBYSARSIVFORMAT " to the fragment built from the change
        /// set, so only recorded columns are included, and the ID column is included only if it was
        /// recorded.
        /// </summary>
        public string GetInsert()
        {
            string Insert = "";
            Insert = SqlVtIslem.GetInsert(_degisenObje);
            Insert = "Insert INTO EBYSARSIVFORMAT " + Insert;
            return Insert;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the change set and leaves the Log property as it is.
        /// </summary>
        public string GetLog()
        {
            string Log = SqlVtIslem.GetLog(_degisenObje);
            return Log;
        }
    }
}
