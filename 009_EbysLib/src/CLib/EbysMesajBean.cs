/*
 * Holds one EBYSMESAJ row in memory, with sender and personnel ids, a message date and time, an
 * acceptance date and time, message text and a seen value, and tracks which columns were set for
 * SQL building. A column-backed setter leaves its column name in _kolonAdi. SetDegisenler(value)
 * moves that name and value into _degisenObje and empties the name. GetUpdate, GetInsert and
 * GetLog then read only that dictionary, plus _id for the WHERE clause of GetUpdate. Each setter
 * must be followed by SetDegisenler before the next one for every column to be kept.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CLib
{
    [Serializable()]
    public class EbysMesajBean
    {
        #region Degiskenler

        private long _ebysPersonelID;
        private long _gonderilenPersonelID;
        private long _goruldu;
        private long _id;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private Boolean _iptalEdildimi;
        private DateTime? _kabulTarihi;
        private Boolean _kayitEdildimi;
        private Boolean _kayitVarmi;
        private long _linkId;
        private DateTime? _mesajTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _sonKodu;
        /// <summary>
        /// Recorded changes keyed by upper-case column name. This dictionary is what all three
        /// builders pass on.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private String _kabulSaati;
        /// <summary>
        /// Holds the column named by the last column-backed setter until SetDegisenler uses it and
        /// resets it to empty.
        /// </summary>
        private String _kolonAdi;
        private String _log;
        private String _mesajAciklamasi;
        private String _mesajSaati;
        private ServisIstek _servisKontrol;
        private String _siraNo;
        private String _sonucAciklama;
        private String _tabloAdi = "EBYSMESAJ";

        private DataTable dtEbysMesaj;

        #endregion

        /// <summary>
        /// Starts unsaved, with an empty change set and empty strings for the time, text and
        /// bookkeeping fields. The three dates stay null.
        /// </summary>
        public EbysMesajBean()
        {

            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
            this.SetDegisenlerBosalt();

            _kabulSaati = "";
            _kolonAdi = "";

            _log = "";
            _mesajAciklamasi = "";
            _mesajSaati = "";
            _siraNo = "";
            _sonucAciklama = "";
            // The DataTable is created empty, with no columns, under the EBYSMESAJ name.
            dtEbysMesaj = new DataTable(_tabloAdi); 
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
        /// Every setter from here stores its value and leaves its column name pending. Example: Id
        /// = 5 then SetDegisenler(5) records ID = 5.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// The column recorded is GONDERENPERSONELID, which differs from the property name.
        /// </summary>
        public Int64 GonderilenPersonelId
        {
            get { return _gonderilenPersonelID; }
            set { _gonderilenPersonelID = value; _kolonAdi = "GONDERENPERSONELID"; }
        }
        public Int64 EbysPersonelId
        {
            get { return _ebysPersonelID; }
            set { _ebysPersonelID = value; _kolonAdi = "EBYSPERSONELID"; }
        }
        /// <summary>
        /// Date and time are kept apart: MesajTarihi records MESAJTARIHI and MesajSaati records
        /// MESAJSAATI, as separate columns.
        /// </summary>
        public DateTime? MesajTarihi
        {
            get { return _mesajTarihi; }
            set { _mesajTarihi = value; _kolonAdi = "MESAJTARIHI"; }
        }
        public String MesajSaati
        {
            get { return _mesajSaati; }
            set { _mesajSaati = value; _kolonAdi = "MESAJSAATI"; }
        }
        /// <summary>
        /// These two record KABULTARIH and KABULSAAT, shorter than the property names.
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
        public String MesajAciklamasi
        {
            get { return _mesajAciklamasi; }
            set { _mesajAciklamasi = value; _kolonAdi = "MESAJACIKLAMASI"; }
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
        /// IptalEdildimi and the properties after it name no column, so they are never recorded by
        /// themselves.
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

        public DataTable DtEbysMesaj
        {
            get { return dtEbysMesaj; }
            set { dtEbysMesaj = value; }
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
        /// For a recorded column, this keeps the key and sets its value to null. Otherwise it does
        /// nothing. Example: "mesajsaati" becomes MESAJSAATI, and an existing entry under it now
        /// holds null.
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
            // Stores param under the pending column, replacing an earlier entry. Example:
            // MesajSaati = "09:15" then SetDegisenler("09:15") leaves MESAJSAATI = "09:15".
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no pending name nothing is added, so a stray call without a prior setter leaves
            // the change set as it was.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Resetting the name means one setter supports exactly one recording.
            _kolonAdi = "";
        }

        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Update sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetUpdate()
        {
            String sonuc = "";
            // Only recorded columns make up the SET list.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause always uses the current _id. Example: _id = 12 gives "... Where ID
            // = 12".
            sonuc = "Update EBYSMESAJ SET " + sonuc + " Where ID = " + Convert.ToInt64(this._id).ToString() + "";

            return sonuc;

        }
        /// <summary>
        /// Class içinde degişen alan adlarından(bu veriler degisken olarak an itibariyle tutuluyor) Insert sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetInsert()
        {
            String sonuc = "";
            // The text after the table name comes wholly from the change set.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO EBYSMESAJ " + sonuc;

            return sonuc;
        }
        /// <summary>
        /// Log sorgusu oluşturmak için kullanılıyor!
        /// </summary>
        public String GetLog()
        {
            String sonuc = "";
            // Passes the change set to SqlVtIslem.GetLog and returns the result unchanged, without
            // writing to Log.
            sonuc = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }

        #endregion
    }
}
