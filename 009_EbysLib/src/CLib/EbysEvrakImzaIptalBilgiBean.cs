/*
 * Holds one row of the EBYSEVRAKIMZAIPTALBILGI table in memory and turns the columns a caller
 * marks as changed into SQL text. Each column-backed setter stores its value and leaves that
 * column's name in _kolonAdi. A following SetDegisenler(value) call moves the name and value into
 * _degisenObje and then forgets the name. GetUpdate, GetInsert and GetLog pass _degisenObje to
 * BelmeRo.Lib.Vt.SqlVtIslem, and GetUpdate and GetInsert also wrap the result with the table name.
 * The order the code needs is: set a property, call SetDegisenler, repeat for each column, then
 * build the statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    [Serializable()]
    public class EbysEvrakImzaIptalBilgiBean
    {
        #region Degiskenler

        private long _ebysEvrakID;
        private long _ebysHavalePersonelId;
        private long _ebysPersonelId;
        private long _goruldu;
        private long _id;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private Boolean _iptalEdildimi;
        private DateTime? _iptalTarihi;
        private long _kabulKullaniciID;
        private DateTime? _kabulTarihi;
        private Boolean _kayitEdildimi;
        private Boolean _kayitVarmi;
        private long _linkId;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _sonKodu;
        /// <summary>
        /// Maps an upper-case column name to the value last recorded for it. It starts empty and is
        /// what all three Get* builders hand to SqlVtIslem.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private String _iptalAciklamasi;
        private String _iptalSaati;
        private String _kabulKullaniciAdi;
        private String _kabulSaati;
        /// <summary>
        /// Pending column name from the most recent column-backed setter, held until SetDegisenler
        /// uses it. Only one name is kept, so setting two properties before a single SetDegisenler
        /// call records just the second one.
        /// </summary>
        private String _kolonAdi;
        private String _log;
        /// <summary>
        /// Has no column name attached, so setting KontrolKabul never reaches the change set.
        /// </summary>
        private long kontrolKabul;
        private ServisIstek _servisKontrol;
        private String _siraNo;
        private String _sonucAciklama;
        /// <summary>
        /// Names the DataTable built in the constructor and is readable through TabloAdi. GetUpdate
        /// and GetInsert write the table name out literally instead of reading this field.
        /// </summary>
        private String _tabloAdi = "EBYSEVRAKIMZAIPTALBILGI";

        private DataTable dtEbysEvrakImzaIptalBilgi;

        #endregion

        /// <summary>
        /// Starts as neither found nor saved, with an empty change set and empty strings. Because
        /// _kolonAdi is never null, SetDegisenler can upper-case it. Dates stay null and numbers
        /// stay 0.
        /// </summary>
        public EbysEvrakImzaIptalBilgiBean()
        {

            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
            this.SetDegisenlerBosalt();

            _iptalAciklamasi = "";
            _iptalSaati = "";
            _kabulKullaniciAdi = "";
            _kabulSaati = "";
            _kolonAdi = "";

            _log = "";
            _siraNo = "";
            _sonucAciklama = "";
            // The table gets the _tabloAdi name but no columns.
            dtEbysEvrakImzaIptalBilgi = new DataTable(_tabloAdi); 
        }

        #region Bayraklar

        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        #endregion

        #region Servis Kontrol

        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        #endregion

        #region Veri

        public Int64 SonKodu
        {
            get { return this._sonKodu; }
            set { this._sonKodu = value; }
        }


        public String TabloAdi
        {
            get { return this._tabloAdi; }
        }


        #endregion

        #region Degisken

        /// <summary>
        /// Returns the live dictionary, so edits made through it, or a replacement assigned here,
        /// are exactly what the builders will read.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Each setter from here on stores its value and names its column in _kolonAdi, but leaves
        /// _degisenObje unchanged. Example: Id = 42 followed by SetDegisenler(42) adds the entry ID
        /// = 42.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public Int64 EbysEvrakId
        {
            get { return _ebysEvrakID; }
            set { _ebysEvrakID = value; _kolonAdi = "EBYSEVRAKID"; }
        }
        public DateTime? IptalTarihi
        {
            get { return _iptalTarihi; }
            set { _iptalTarihi = value; _kolonAdi = "IPTALTARIHI"; }
        }
        public String IptalSaati
        {
            get { return _iptalSaati; }
            set { _iptalSaati = value; _kolonAdi = "IPTALSAATI"; }
        }
        /// <summary>
        /// The column recorded is KABULTARIH, and the next property records KABULSAAT, so these do
        /// not match the property names.
        /// </summary>
        public DateTime? KabulTarihi
        {
            get { return _kabulTarihi; }
            set { _kabulTarihi = value; _kolonAdi = "KABULTARIH"; }
        }
        public String KabulSaati
        {
            get { return _kabulSaati; }
            set { _kabulSaati = value; _kolonAdi = "KABULSAAT"; }
        }
        public Int64 KabulKullaniciId
        {
            get { return _kabulKullaniciID; }
            set { _kabulKullaniciID = value; _kolonAdi = "KABULKULLANICIID"; }
        }
        public String IptalAciklamasi
        {
            get { return _iptalAciklamasi; }
            set { _iptalAciklamasi = value; _kolonAdi = "IPTALACIKLAMASI"; }
        }
        public Int64 EbysPersonelId
        {
            get { return _ebysPersonelId; }
            set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; }
        }
        /// <summary>
        /// Records the column EBYSEVRAKHAVALEPERSONELID, so the change set uses that name for this
        /// property.
        /// </summary>
        public Int64 EbysHavalePersonelId
        {
            get { return _ebysHavalePersonelId; }
            set { _ebysHavalePersonelId = value; _kolonAdi = "EBYSEVRAKHAVALEPERSONELID"; }
        }
        public Int64 Goruldu
        {
            get { return _goruldu; }
            set { _goruldu = value; _kolonAdi = "GORULDU"; }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public Int64 SonKayitKullaniciId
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
        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        /// <summary>
        /// This property and the ones after it set only their own field and leave _kolonAdi alone,
        /// so they never enter the change set by themselves.
        /// </summary>
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public String SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public DataTable DtEbysEvrakImzaIptalBilgi
        {
            get { return dtEbysEvrakImzaIptalBilgi; }
            set { dtEbysEvrakImzaIptalBilgi = value; }
        }
        public Int64 KontrolKabul
        {
            get { return kontrolKabul; }
            set { kontrolKabul = value; }
        }

        #endregion

        #region Set and Get Metodları
        /// <summary> 
        /// Değişiklik yapılan alanları izlemek için hafızadaki verileri boşaltır!
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// For a column already in the change set, this keeps the key but replaces its value with
        /// null. A column that is absent stays absent. The parameter hides the _kolonAdi field, so
        /// the pending name is not touched. Example: "goruldu" becomes GORULDU, and an existing
        /// GORULDU entry now holds null. A null argument throws at ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Veri alanlarının degişimini takip etmek için kullanılır! Bu degişenler SQL sorgusu oluştrmak için kullanılıyor.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Upper-cases the pending name and replaces any earlier entry for it. The value stored
            // is param, not the property's field. Example: KabulSaati = "10:30" then
            // SetDegisenler("10:30") stores KABULSAAT = "10:30".
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty name means no column-backed setter ran since the last call, so nothing is
            // added.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name makes each setter count for one SetDegisenler call only; a second
            // call in a row adds nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Update sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetUpdate()
        {
            String sonuc = "";
            // SqlVtIslem.GetUpdate builds the SET list from the change set only.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause uses the current _id whether or not ID is in the change set. With
            // _id = 42 the text ends in " Where ID = 42", and with _id still 0 it targets ID = 0.
            sonuc = "Update EBYSEVRAKIMZAIPTALBILGI SET " + sonuc + " Where ID = " + Convert.ToInt64(this._id).ToString() + "";

            return sonuc;

        }
        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Insert sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetInsert()
        {
            String sonuc = "";
            // Everything after the table name comes from SqlVtIslem.GetInsert. _id is not read
            // here, so ID can be inserted only through the change set.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO EBYSEVRAKIMZAIPTALBILGI " + sonuc;

            return sonuc;
        }
        /// <summary>
        /// Log sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetLog()
        {
            String sonuc = "";
            // Returns the helper's text as it is. Nothing here writes to the Log property.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

        #endregion
    }
}
