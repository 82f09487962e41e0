/*
 * Holds one EBYSSDP row, which has code, name, level, parent, dates and retention fields, and
 * tracks which columns a caller has changed. Each column setter stores the value and leaves that
 * column's name pending. SetDegisenler then copies the name, with the value given to it, into the
 * change map and clears the pending name. GetUpdate, GetInsert and GetLog pass the map to
 * SqlVtIslem and add the literal EBYSSDP table name. EbysSdpType groups a bean, a list of beans,
 * DataSets and search and result fields for callers to fill and read; it has no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Runtime serialization covers every field, including the change map, the pending column name
    /// and both DataTables.
    /// </summary>
    [Serializable]
    public class EbysSdpBean
    {

        /// <summary>
        /// The change map starts empty and the status flags start false, so an update or insert
        /// built right away has no recorded columns.
        /// </summary>
        public EbysSdpBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        private long _id;
        private long _kodu;
        private string _adi = "";
        private long _seviyeKodu;
        /// <summary>
        /// Its setter records the column as PARENTID, so map keys follow the database spelling
        /// rather than the property name.
        /// </summary>
        private long _paretnId;


        private string _tamKodu = "";


        private long _islemKodu;

        private long _tur;

        /// <summary>
        /// Pasif is an int, not a bool, and starts at 0; SetDegisenler stores whatever object it is
        /// given for PASIF.
        /// </summary>
        private int _pasif = 0;

        private Nullable<DateTime> _acilisTarihi;

        private Nullable<DateTime> _kapanisTarihi;

        private Nullable<DateTime> _tasfiyeTarihi;

        private long _saklamaKodu;

        private long _tasfiyeIslemKodu = 0;

        private long _birimdeSaklamaSuresi;

        private string _gerekce = "";

        private long _kurumdaSaklamaSuresi;

        private string _yasalDayanak = "";

        private string _aciklama = "";

        private long _aktifSira;        

        private long _ilkKayitKullaniciId;
       
        private Nullable<DateTime> _ilkKayitTarihi;
     
        private bool _iptalEdildimi;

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

        
        private bool _kayitEdildimi;
       
        private bool _kayitVarmi;
        
        private long _linkId;
      
        private long _sonKayitKullaniciId;
       
        private Nullable<DateTime> _sonKayitTarihi;
       
        private long _sonKodu;
        
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Pending column name shared by all column setters and read once by SetDegisenler. Only
        /// the most recent column setter counts. For example, setting Kodu and then Adi before one
        /// SetDegisenler call records only ADI, and a change to KODU is lost unless it gets its own
        /// call.
        /// </summary>
        private string _kolonAdi = "";

        private string _log = "";

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        private string _siraNo = "";

        private string _sonucAciklama = "";

        /// <summary>
        /// The query builders write EBYSSDP literally, so this value and those strings must be kept
        /// in step.
        /// </summary>
        private string _tabloAdi = "EBYSSDP";

        /// <summary>
        /// Both DataTables are created under the same table name and exposed by DtEbysSdp and
        /// DtHiyaresi. Neither is tied to the change map.
        /// </summary>
        private System.Data.DataTable dtEbysSdp = new DataTable("EBYSSDP");
        private DataTable dtHiyaresi = new DataTable("EBYSSDP");
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log
        { get { return _log; } set { _log = value; } }
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }
        public string TabloAdi
        { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }


        //getter & setter


        public long Id
        { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }

        public long Kodu
        { get { return _kodu; } set { _kodu = value; _kolonAdi = "KODU"; } }

        public string Adi
        { get { return _adi; } set { _adi = value; _kolonAdi = "ADI"; } }
        public long ParetnId
        { get { return _paretnId; } set { _paretnId = value; _kolonAdi = "PARENTID"; } }

        public long SeviyeKodu
        { get { return _seviyeKodu; } set { _seviyeKodu = value; _kolonAdi = "SEVIYEKODU"; } }

        public string TamKodu
        { get { return _tamKodu; } set { _tamKodu = value; _kolonAdi = "TAMKODU"; } }

        public long IslemKodu
        { get { return _islemKodu; } set { _islemKodu = value; _kolonAdi = "ISLEMKODU"; } }

        public long Tur
        { get { return _tur; } set { _tur = value; _kolonAdi = "TUR"; } }

        public int Pasif
        { get { return _pasif; } set { _pasif = value; _kolonAdi = "PASIF"; } }

        public Nullable<DateTime> AcilisTarihi
        { get { return _acilisTarihi; } set { _acilisTarihi = value; _kolonAdi = "ACILISTARIHI"; } }

        public Nullable<DateTime> KapanisTarihi
        { get { return _kapanisTarihi; } set { _kapanisTarihi = value; _kolonAdi = "KAPANISTARIHI"; } }

        public Nullable<DateTime> TasfiyeTarihi
        { get { return _tasfiyeTarihi; } set { _tasfiyeTarihi = value; _kolonAdi = "TASFIYETARIHI"; } }

        public long SaklamaKodu
        { get { return _saklamaKodu; } set { _saklamaKodu = value; _kolonAdi = "SAKLAMAKODU"; } }

        public long TasfiyeIslemKodu
        { get { return _tasfiyeIslemKodu; } set { _tasfiyeIslemKodu = value; _kolonAdi = "TASFIYEISLEMKODU"; } }

        public long BirimdeSaklamaSuresi
        { get { return _birimdeSaklamaSuresi; } set { _birimdeSaklamaSuresi = value; _kolonAdi = "BIRIMDESAKLAMASURESI"; } }

        public string Gerekce
        { get { return _gerekce; } set { _gerekce = value; _kolonAdi = "GEREKCE"; } }

        public long KurumdaSaklamaSuresi
        { get { return _kurumdaSaklamaSuresi; } set { _kurumdaSaklamaSuresi = value; _kolonAdi = "KURUMDASAKLAMASURESI"; } }

        public string YasalDayanak
        { get { return _yasalDayanak; } set { _yasalDayanak = value; _kolonAdi = "YASALDAYANAK"; } }

        public string Aciklama
        { get { return _aciklama; } set { _aciklama = value; _kolonAdi = "ACIKLAMA"; } }

        public long AktifSira
        { get { return _aktifSira; } set { _aktifSira = value; _kolonAdi = "AKTIFSIRA"; } }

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
        /// This setter names no column, so the flag cannot be recorded with SetDegisenler.
        /// </summary>
        public bool IptalEdildimi
        { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }

        public string SiraNo
        { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama
        { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        #region OZEL FONKSIYONLARIMIZ
        public DataTable DtEbysSdp
        {
            get { return dtEbysSdp; }
            set { dtEbysSdp = value; }
        }

        //---------------------------------------------------
        //ÖZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        public DataTable DtHiyaresi
        {
            get { return dtHiyaresi; }
            set { dtHiyaresi = value; }
        }
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets a recorded column's value to null but keeps the key. Names not yet recorded are
        /// left alone. The argument is upper-cased, and it hides the field, so the pending name
        /// survives this call.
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
        /// Example: TamKodu = "01.02" then SetDegisenler("01.02") stores TAMKODU = "01.02". A later
        /// pair for the same column replaces the entry, because the key is removed before the add.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name means no column setter ran since the last call, so the value
            // is dropped instead of being stored under an empty key.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The row is chosen by the current Id field, which SetDegisenler need not have
            // recorded. Id = 15 makes the statement end with Where ID = and then KentLong's text
            // for 15.
            _sorgu = "Update EBYSSDP SET " + _sorgu +
              " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() +
              "";
            return _sorgu;
        }

        public string GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO EBYSSDP " + _sorgu;
            return _sorgu;
        }
        public string GetLog()
        {
            // The local variable hides the field, so this returns text without updating the Log
            // property.
            string _log = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _log;
        }
        #endregion
    }

    /// <summary>
    /// Holder with public fields and no methods. Fields prefixed arama carry search input,
    /// EbysSdpBilgisi carries one bean, Liste carries many, and grid, gridListe, IslemSonuc and
    /// IslemSonucAciklama carry results.
    /// </summary>
    public class EbysSdpType
    {

        /// <summary>
        /// Sets aramaTuru, aramaKodu and aramaAdi to the same defaults as their initializers and
        /// creates a fresh bean, list and ServisIstek. The remaining fields keep only their
        /// initializer values.
        /// </summary>
        public EbysSdpType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysSdpBilgisi = new EbysSdpBean();
            Liste = new List<EbysSdpBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        }
        public string aramaAdi = "";
        public long aramaKodu = 0;
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        public DataSet grid = new DataSet();
        public EbysSdpBean EbysSdpBilgisi = new EbysSdpBean();
        public List<CLib.EbysSdpBean> Liste=new System.Collections.Generic.List<EbysSdpBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public string IslemSonucAciklama = "";

        public DataSet gridListe = new DataSet();
        public bool IslemSonuc = false;
    }
}
