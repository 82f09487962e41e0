/*
 * Keeps one EBYSIMZABLACKLISTSERTIFIKA row in memory, including a name and a byte-array
 * certificate, and builds SQL from the columns marked as changed. A column-backed setter names its
 * column in _kolonAdi. The next SetDegisenler(value) stores that name and the value in
 * _degisenObje and clears the name. GetUpdate and GetInsert then prefix SqlVtIslem's output with
 * the table name, and GetLog returns SqlVtIslem's output as it is. A column is only picked up when
 * SetDegisenler follows its setter directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    [Serializable()]
    public class EbysImzaBlackListSertifikaBean
    {
        #region Degiskenler

        private long _id;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private Boolean _iptalEdildimi;
        private Boolean _kayitEdildimi;
        private Boolean _kayitVarmi;
        private long _linkId;
        /// <summary>
        /// Stays null until Sertifika is assigned, because the constructor does not set it.
        /// </summary>
        private byte[] _sertifika;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _sonKodu;
        private String _adi;
        /// <summary>
        /// Column name to recorded value. This is all that SqlVtIslem sees when a statement is
        /// built.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// One pending column name at a time. A second setter before SetDegisenler overwrites the
        /// first name.
        /// </summary>
        private String _kolonAdi;
        private String _log;
        private ServisIstek _servisKontrol;
        private String _siraNo;
        private String _sonucAciklama;
        private String _tabloAdi = "EBYSIMZABLACKLISTSERTIFIKA";
        private DataTable dtEbysImzaBlackListSertifika;

        #endregion

        /// <summary>
        /// Every string except the certificate starts empty, and the change set starts cleared. The
        /// dates and _sertifika remain null.
        /// </summary>
        public EbysImzaBlackListSertifikaBean()
        {

            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
            this.SetDegisenlerBosalt();
            _adi = "";
            _kolonAdi = "";

            _log = "";
            _siraNo = "";
            _sonucAciklama = "";
            dtEbysImzaBlackListSertifika = new DataTable(_tabloAdi);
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

        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Each setter stores the value and names its column, but does not change the change set.
        /// Example: Adi = "B" followed by SetDegisenler("B") adds ADI = "B".
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public String Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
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
        /// IptalEdildimi, SiraNo, SonucAciklama and DtEbysImzaBlackListSertifika do not name a
        /// column and are never recorded by themselves.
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

        public DataTable DtEbysImzaBlackListSertifika
        {
            get { return dtEbysImzaBlackListSertifika; }
            set { dtEbysImzaBlackListSertifika = value; }
        }

        /// <summary>
        /// Stores the array reference, not a copy, and names the SERTIFIKA column. If the same
        /// array is passed to SetDegisenler, later changes to its bytes also show in the change
        /// set.
        /// </summary>
        public byte[] Sertifika
        {
            get { return _sertifika; }
            set { _sertifika = value; _kolonAdi = "SERTIFIKA"; }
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
        /// An existing entry keeps its key but has its value set to null. An absent column stays
        /// absent. The upper-casing applies only to the parameter, which hides the field of the
        /// same name.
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
            // Consumes the pending name from the last setter. Param is stored as given, so for
            // SERTIFIKA it is the array object itself.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Nothing is added when no column-backed setter ran since the last call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Update sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetUpdate()
        {
            String sonuc = "";
            // The SET list covers only recorded columns. A certificate appears only if SERTIFIKA
            // was recorded.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The target row comes from the current _id field. Example: _id = 15 ends the text
            // with " Where ID = 15".
            sonuc = "Update EBYSIMZABLACKLISTSERTIFIKA SET " + sonuc + " Where ID = " + Convert.ToInt64(this._id).ToString() + "";

            return sonuc;

        }
        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Insert sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetInsert()
        {
            String sonuc = "";
            // Builds the insert from the change set alone, without reading _id or the other
            // fields.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO EBYSIMZABLACKLISTSERTIFIKA " + sonuc;

            return sonuc;
        }
        /// <summary>
        /// Log sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetLog()
        {
            String sonuc = "";
            // Returns the helper's output without storing it in Log.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

        #endregion
    }
}
