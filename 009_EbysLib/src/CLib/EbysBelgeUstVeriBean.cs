using BelmeRo.Lib.Vt;
using System;
using System.Data;
using System.Collections.Generic;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Holds one EBYSBELGEUSTVERI row, which links a document record to a metadata record. Changes
    /// are tracked the same way as in the archive beans.
    /// </summary>
    [Serializable()]
    public class EbysBelgeUstVeriBean
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// Var Olan Log Değeri..
        /// </summary>
        private string _log = "";
        /// <summary>
        /// Anahtar Kolon ADİ
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Sıra No
        /// </summary>
        private string _siraNo = "";
        /// <summary>
        /// Değişen Objeler..
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0;
        /// <summary>
        /// Tip is a long here, stored in TIP.
        /// </summary>
        private long _tip = 0;
        private long _belgeID = 0;
        private long _ustVeriID = 0;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        private long _sonKodu = 0;
        /// <summary>
        /// Tablo Adı
        /// </summary>
        private string _tabloAdi = "EBYSBELGEUSTVERI";
        /// <summary>
        /// EBYSBELGEUSTVERI Tablosunun Taşıdığı Bilgilerin Netleştiği Data Yer..
        /// </summary>
        private DataTable dtEbysBelgeUstVeri = new DataTable("EBYSBELGEUSTVERI");

        /// <summary>
        /// Starts with an empty change set.
        /// </summary>
        public EbysBelgeUstVeriBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            this.SonKodu = 0;
            SetDegisenlerBosalt();
        }
        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }
        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get
            {
                return _servisKontrol;
            }
            set
            {
                _servisKontrol = value;
            }
        }

        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }
        /// <summary>
        /// Sorgu ile son değeri sonen kolonun değerini verir
        /// </summary>
        public long SonKodu
        {
            get
            {
                return _sonKodu;
            }
            set
            {
                _sonKodu = value;
            }
        }
        /// <summary>
        /// Tablo Adi
        /// </summary>
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Değişen objeler ile efrgili sorgunun oluştuğu alan
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get
            {
                return this._degisenObje;
            }
            set
            {
                this._degisenObje = value;
            }
        }
        /// <summary>
        /// Kolon Adı : ID NUMBER(19), Kolon Açıklaması : Veri Kaynağının Anahtar Sütunu
        /// </summary>

        public long Id
        {
            set
            {
                this._id = value;
                this._kolonAdi = "ID";
            }
            get
            {
                return this._id;
            }
        }
        /// <summary>
        /// Kolon Adı : TIP NUMBER(19), Kolon Açıklaması : Üst Veri Referans Tanım Tipi
        /// </summary>

        public long Tip
        {
            set
            {
                this._tip = value;
                this._kolonAdi = "TIP";
            }
            get
            {
                return this._tip;
            }
        }
        /// <summary>
        /// Kolon Adı : EBYSBELGETURID NUMBER(19), Kolon Açıklaması : Kolon Açıklaması Belge Referans Kaydı
        /// </summary>

        public long BelgeId
        {
            set
            {
                this._belgeID = value;
                // BelgeId records EBYSBELGETURID, not a column named after the property.
                this._kolonAdi = "EBYSBELGETURID";
            }
            get
            {
                return this._belgeID;
            }
        }
        /// <summary>
        /// Kolon Adı : EBYSUSTVERIID NUMBER(19), Kolon Açıklaması : Kolon Açıklaması Üst Veri Referans Kaydı
        /// </summary>

        public long UstVeriId
        {
            set
            {
                this._ustVeriID = value;
                // UstVeriId records EBYSUSTVERIID.
                this._kolonAdi = "EBYSUSTVERIID";
            }
            get
            {
                return this._ustVeriID;
            }
        }
        /// <summary>
        /// Kolon Adı : ILKKAYITKULLANICIID NUMBER(19), Kolon Açıklaması : İşlemi Yapan Kullanıcının Kimlik Numarası
        /// </summary>

        public long IlkKayitKullaniciId
        {
            set
            {
                this._ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
            get
            {
                return this._ilkKayitKullaniciId;
            }
        }
        /// <summary>
        /// Kolon Adı : SONKAYITKULLANICIID NUMBER(19), Kolon Açıklaması : Son İşlemi Yapan Kullanıcının Kimlik Numarası
        /// </summary>

        public long SonKayitKullaniciId
        {
            set
            {
                this._sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
            get
            {
                return this._sonKayitKullaniciId;
            }
        }
        /// <summary>
        /// Kolon Adı : ILKKAYITTARIHI DATE, Kolon Açıklaması : İlk Kaydın Oluşturulduğu Tarih
        /// </summary>

        public DateTime? IlkKayitTarihi
        {
            set
            {
                this._ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
            get
            {
                return this._ilkKayitTarihi;
            }
        }
        /// <summary>
        /// Kolon Adı : SONKAYITTARIHI DATE, Kolon Açıklaması : En Son Kaydın Düzenlendiği Tarih
        /// </summary>

        public DateTime? SonKayitTarihi
        {
            set
            {
                this._sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
            get
            {
                return this._sonKayitTarihi;
            }
        }
        /// <summary>
        /// Kolon Adı : LINKID NUMBER(19), Kolon Açıklaması : Üzerinde İşlem Yapılmak İstenen Kaydın Kimliği
        /// </summary>

        public long LinkId
        {
            set
            {
                this._linkId = value;
                this._kolonAdi = "LINKID";
            }
            get
            {
                return this._linkId;
            }
        }
        /// <summary>
        /// Bu kayıt iptal mi ediliyor
        /// </summary>
        public bool IptalEdildimi
        {
            set
            {
                this._iptalEdildimi = value;
            }
            get
            {
                return this._iptalEdildimi;
            }
        }
        /// <summary>
        /// Sıra No
        /// </summary>
        public string SiraNo
        {
            // Display-only. It records no column name and never reaches the SQL.
            set
            {
                this._siraNo = value;
            }
            get
            {
                return this._siraNo;
            }
        }
        /// <summary>
        /// Yapılan işlemlere ilişkin sonuç açıklamasınn set edildiği yer
        /// </summary>
        public string SonucAciklama
        {
            set
            {
                this._sonucAciklama = value;
            }
            get
            {
                return this._sonucAciklama;
            }
        }
        /// <summary>
        /// Gererkli işlemler için oluşturulan tablo
        /// </summary>

        public DataTable DtEbysBelgeUstVeri
        {
            get
            {
                return dtEbysBelgeUstVeri;
            }

            set
            {
                dtEbysBelgeUstVeri = value;
            }
        }

        /// <summary>
        /// Güncelleme veya Ekleme yapılan Kolonlar
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Set Edilen Kolonların Seçilen Bir Tanesini Temzielyen Fonksiyon..
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // A recorded column stays in the set with a null value. An unrecorded one is ignored.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Güncelleme veya Ekleme yapılan Kolonları Parolayıp Set Eden Fonksiyon
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(Object param)
        {
            // Must directly follow a tracked setter. An empty name drops the value, and a repeated
            // column keeps only the last value.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (this._kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Veri Kaynağı : EBYSBELGEUSTVERI, Açıklaması : Ebys Belgelerinde Taşınan Üst Veri Bilgilerinin Güncellendiği yer...
        /// </summary>
        public string GetUpdate()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause uses the current _id. Set Id before building the update.
            selectQuery = "Update EBYSBELGEUSTVERI SET " + selectQuery + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return selectQuery;
        }
        /// <summary>
        /// Veri Kaynağı : EBYSBELGEUSTVERI, Açıklaması : Ebys Belgelerinde Taşınan Üst Veri Bilgilerinin Tutulduğu Tablo...
        /// </summary>
        public string GetInsert()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetInsert(_degisenObje);
            // The insert contains only the recorded columns.
            selectQuery = "Insert INTO EBYSBELGEUSTVERI " + selectQuery;
            return selectQuery;
        }
        /// <summary>
        /// Burada Her Şey Logluanır
        /// </summary>
        public string GetLog()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetLog(_degisenObje);
            return selectQuery;
        }


    }
}
