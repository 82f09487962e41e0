/*
 * Holds one EBYSSEMABIRIM row, which pairs EbysBirimId and EbysSemaId with parent and level
 * values, and tracks changed columns for SQL text. A column setter stores the value and leaves
 * that column's name pending. SetDegisenler copies the pending name and its argument into the
 * change map, then clears the name. GetUpdate, GetInsert and GetLog pass only that map to
 * SqlVtIslem, adding the literal table name. EbysSemaBirimType is a plain holder for a bean, a
 * list of beans, DataSets and search and result fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Ebys.Lib.CLib
{
    [Serializable]
    public class EbysSemaBirimBean
    {

        /// <summary>
        /// The change map starts empty and the status flags start false, so no column is pending
        /// for the first update or insert.
        /// </summary>
        public EbysSemaBirimBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        private long _ebysBirimID;
        private long _ebysSemaID;
        private long _id;
        private long _ilkKayitKullaniciId;
        private Nullable<DateTime> _ilkKayitTarihi;
        private bool _iptalEdildimi;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private long _linkId;
        /// <summary>
        /// The matching setter records the column as PARENTID, so map keys use that spelling.
        /// </summary>
        private long _paretnId;
        private long _seviyeKodu;
        private long _sonKayitKullaniciId;
        private Nullable<DateTime> _sonKayitTarihi;
        private long _sonKodu;
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Pending column name. Each column setter overwrites it and SetDegisenler clears it after
        /// use. Setting EbysBirimId and then EbysSemaId before a single SetDegisenler call records
        /// only EBYSSEMAID.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "EBYSSEMABIRIM";
        /// <summary>
        /// Created empty under the table's name and exposed by DtEbysSemaBirim. It is separate from
        /// the change map.
        /// </summary>
        private System.Data.DataTable dtEbysSemaBirim = new DataTable("EBYSSEMABIRIM");//Grid datasource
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
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log
        { get { return _log; } set { _log = value; } }
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }
        public string TabloAdi
        { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }
        public long Id
        { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }

        public long EbysBirimId
        { get { return _ebysBirimID; } set { _ebysBirimID = value; _kolonAdi = "EBYSBIRIMID"; } }

        public long EbysSemaId
        { get { return _ebysSemaID; } set { _ebysSemaID = value; _kolonAdi = "EBYSSEMAID"; } }
        public long ParetnId
        { get { return _paretnId; } set { _paretnId = value; _kolonAdi = "PARENTID"; } }

        public long SeviyeKodu
        { get { return _seviyeKodu; } set { _seviyeKodu = value; _kolonAdi = "SEVIYEKODU"; } }

        public long IlkKayitKullaniciId
        { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId
        { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public Nullable<DateTime> IlkKayitTarihi
        { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public Nullable<DateTime> SonKayitTarihi
        { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId
        { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// No column name is set here, so this flag is outside the change tracking.
        /// </summary>
        public bool IptalEdildimi
        { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SiraNo
        { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama
        { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysSemaBirim { get { return dtEbysSemaBirim; } set { dtEbysSemaBirim = value; } }
        #region OZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        //ÖZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Gives a recorded column a null value while keeping its key. An unknown name is ignored.
        /// The upper-cased argument hides the field, so the pending name is kept.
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
        /// Example: SeviyeKodu = 3 then SetDegisenler(3) stores SEVIYEKODU = 3. A second SeviyeKodu
        /// pair replaces that entry, since the existing key is removed before the add.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // If no column setter ran since the last call, the pending name is empty and the value
            // is discarded.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The row is addressed by the Id field's value when this runs, not by an ID entry in
            // the map, so set Id before building the statement.
            _sorgu = "Update EBYSSEMABIRIM SET " + _sorgu +
              " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() +
              "";
            return _sorgu;
        }

        public string GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO EBYSSEMABIRIM " + _sorgu;
            return _sorgu;
        }
        public string GetLog()
        {
            // The local variable hides the field, so the Log property is left unchanged.
            string _log = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _log;
        }
        #endregion
    }

    /// <summary>
    /// No methods. Callers put search input in the arama fields, a single bean in
    /// EbysSemaBirimBilgisi, and many beans in Liste, and read grid, gridListe and the IslemSonuc
    /// fields back.
    /// </summary>
    public class EbysSemaBirimType
    {

        /// <summary>
        /// Repeats the initializer defaults for aramaTuru, aramaKodu and aramaAdi, and creates a
        /// new bean, list and ServisIstek. aramaKullaniciId and the result fields keep their
        /// initializer values.
        /// </summary>
        public EbysSemaBirimType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysSemaBirimBilgisi = new EbysSemaBirimBean();
            Liste = new List<EbysSemaBirimBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        }
        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        public DataSet grid = new DataSet();
        public EbysSemaBirimBean EbysSemaBirimBilgisi = new EbysSemaBirimBean();
        public List<CLib.EbysSemaBirimBean> Liste=new List<EbysSemaBirimBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public string IslemSonucAciklama = "";

        public DataSet gridListe = new DataSet();
        public bool IslemSonuc = false;
    }

}
