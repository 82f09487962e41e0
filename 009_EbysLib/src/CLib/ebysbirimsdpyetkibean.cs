/*
 * Holds one EBYSBIRIMSDPYETKI row in memory and turns the columns a caller marks as changed into
 * SQL UPDATE and INSERT text. A tracked property setter stores its value and remembers its column
 * name. The next SetDegisenler call copies the value it is given into the change dictionary under
 * that name. GetUpdate, GetInsert and GetLog read only that dictionary, so a column reaches the
 * SQL only when its setter is followed by SetDegisenler. EbysBirimSdpYetkiType bundles a bean with
 * a list, outcome fields, arama fields and DataSets, so a request and its answer travel as one
 * object.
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
    /// Marked Serializable, so its fields, including the change dictionary and the DataTable, are
    /// serialized with it; the runtime then needs every field type, ServisIstek among them, to be
    /// serializable too.
    /// </summary>
    [Serializable]
    public class EbysBirimSdpYetkiBean
    {
        #region Variables
        /// <summary>
        /// Row key; GetUpdate always puts it in the WHERE clause, whether or not ID was recorded as
        /// a change.
        /// </summary>
        private Int64 _id;
        private Int64 _ebysSdpID;
        private Int64 _ebysBirimID;
        private Int64 _kayitTip;
        private Int64 _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private bool _iptalEdildimi;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private Int64 _linkId;
        private Int64 _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private Int64 _sonKodu;
        /// <summary>
        /// Maps column name to new value for each column recorded since the last clear; GetUpdate,
        /// GetInsert and GetLog read nothing else, so a property value not copied here is absent
        /// from the SQL.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Holds the column name of the tracked property set most recently; SetDegisenler uses it
        /// and then resets it. Setting two properties before one SetDegisenler call keeps only the
        /// second name.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Same text as the table literal in GetUpdate and GetInsert; change both together, or
        /// TabloAdi and the generated SQL will name different tables.
        /// </summary>
        private string _tabloAdi = "EBYSBIRIMSDPYETKI";
        private DataTable dtEbysBirimSdpYetki = new DataTable("EBYSBIRIMSDPYETKI");
        #endregion

        #region Constructor
        /// <summary>
        /// Starts with both record flags false, result code 0 and an empty change dictionary, so a
        /// new bean yields SQL only for columns recorded afterwards.
        /// </summary>
        public EbysBirimSdpYetkiBean()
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
        /// Also marks ID as the pending column, so a SetDegisenler call right after this puts ID
        /// into the SET or INSERT column list as well.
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
        
        public Int64 EbysBirimId
        {
            get { return _ebysBirimID; }
            set
            {
                _ebysBirimID = value;
                _kolonAdi = "EBYSBIRIMID";
            }
        }
        public Int64 EbysSdpId
        {
            get { return _ebysSdpID; }
            set
            {
                _ebysSdpID = value;
                _kolonAdi = "EBYSSDPID";
            }
        }
        public Int64 KayitTip
        {
            get { return _kayitTip; }
            set
            {
                _kayitTip = value;
                _kolonAdi = "KAYITTIP";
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
        /// Untracked: this setter leaves the pending column as it was, so a SetDegisenler call
        /// after it records under the column set before, or records nothing.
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
        public DataTable DtEbysBirimSdpYetki
        {
            get { return dtEbysBirimSdpYetki; }
            set { dtEbysBirimSdpYetki = value; }
        }
        #endregion

        #region Bean Fonks.
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Replaces an existing entry with null rather than removing it, so the column stays in the
        /// dictionary. A column not yet present is not added. The parameter hides the field of the
        /// same name, so the pending column is untouched.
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
        /// Call this right after a tracked setter and pass the value to record. For example,
        /// EbysBirimId = 5 followed by SetDegisenler(5) stores EBYSBIRIMID → 5. The value stored is
        /// param, not the property's value.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column recorded twice keep its latest value; Dictionary.Add
            // throws on a key that already exists.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name records nothing. This happens after an untracked setter or on
            // a second call with no setter in between.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Reset so that one setter feeds at most one SetDegisenler call.
            _kolonAdi = "";
        }

        /// <summary>
        /// With _id 42 and fragment F from SqlVtIslem.GetUpdate, this returns "Update
        /// EBYSBIRIMSDPYETKI SET F Where ID = 42". The parts are joined as plain text, so F must
        /// already be valid SQL.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + "EBYSBIRIMSDPYETKI" + " SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }
        /// <summary>
        /// Puts "Insert INTO EBYSBIRIMSDPYETKI " in front of the text SqlVtIslem.GetInsert builds
        /// from the dictionary. ID appears only if it was recorded through SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + "EBYSBIRIMSDPYETKI" + " " + sonuc;
            return sonuc;
        }
        /// <summary>
        /// Returns the text SqlVtIslem.GetLog builds from the change dictionary; the Log property
        /// is not set from it.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
        #endregion
    }
    /// <summary>
    /// Carries one exchange: the single-record bean, a list of beans, the outcome flag and its
    /// text, a ServisIstek, the arama fields and two DataSets for tabular results.
    /// </summary>
    public class EbysBirimSdpYetkiType
    {
        public EbysBirimSdpYetkiBean EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysBirimSdpYetkiBean> Liste = new List<EbysBirimSdpYetkiBean>();
        public ServisIstek ServisKontrol = new ServisIstek();
        public string aramaAdi = "";
        public Int64 aramaBirimId = 0;
        public Int64 aramaKodu = 0;
        public Int64 aramaKullaniciId = 0;
        public string aramaTamKodu = "";
        public int aramaTuru = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Creates a new bean, list and ServisIstek and resets the arama fields to the defaults
        /// their initialisers already gave. aramaKullaniciId keeps its initialiser value.
        /// </summary>
        public EbysBirimSdpYetkiType()
        {
            this.aramaTuru = 0;
            this.aramaKodu = 0;
            this.aramaAdi = "";
            this.aramaTamKodu = "";
            this.aramaBirimId = 0;

            this.EbysBirimSdpYetkiBilgisi = new EbysBirimSdpYetkiBean();
            this.Liste = new List<EbysBirimSdpYetkiBean>();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
