using BelmeRo.Lib.Vt;
using System;
using System.Data;
using System.Collections.Generic;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Holds one EBYSARSIVKONUM row. Each tracked setter records its column name, and SetDegisenler
    /// then stores a value under that name in _degisenObje. GetInsert, GetUpdate and GetLog build
    /// their SQL only from those recorded entries.
    /// </summary>
    [Serializable()]
    public class EbysArsivKonumBean
    {
        private long _id;
        /// <summary>
        /// İşlemin hangi ebys birimi için yapıldığını belli eden alan
        /// </summary>
        private long _ebysBirimID;
        /// <summary>
        /// Hangi dosya üst klasöründe bulunduğu
        /// </summary>
        private long _paretnId;
        /// <summary>
        /// Klasör Tip Referansı
        /// </summary>
        private long _klasorTipId;
        /// <summary>
        /// Hiyarasideki derinligi
        /// </summary>
        private int _seviye;
        /// <summary>
        /// Tip (Arşiv Konumları 0, Arşiv Biriminee Bağlı Saklama Klasörü 1, Arşiv Birimine Bağlı Özel Konum 2)
        /// </summary>
        private int _tip;
        /// <summary>
        /// Klasörün Açılış Tarihi
        /// </summary>
        private DateTime? _acilisTarihi;
        /// <summary>
        /// Klasörün Kapanış Tarihi
        /// </summary>
        private DateTime? _kapanisTarihi;
        /// <summary>
        /// Klasörün Hangi Tarihten Sonra Gözden Geçirilerek Karar verilebilecek
        /// </summary>
        private DateTime? _tasfiyeTarihi;
        /// <summary>
        /// Saklama Ortamı
        /// </summary>
        private int _saklamaOrtami;
        /// <summary>
        /// İlkKayiteklemeyiYapanKullanici
        /// </summary>
        private long _ilkKayitKullaniciId;
        /// <summary>
        /// İlk Kayıt Tarihi
        /// </summary>
        private DateTime? _ilkKayitTarihi;
        /// <summary>
        /// Kaydı mı iptal edildi
        /// </summary>
        private bool _iptalEdildimi;
        /// <summary>
        /// Kaydımı edildi
        /// </summary>
        private bool _kayitEdildimi;
        /// <summary>
        /// Kaydımı yok
        /// </summary>
        private bool _kayitVarmi;
        /// <summary>
        /// Referans alınan kayıt
        /// </summary>
        private long _linkId;
        /// <summary>
        /// Son Değiştiren Kullanıcı
        /// </summary>
        private long _sonKayitKullaniciId;
        /// <summary>
        /// Son Değim TArihi
        /// </summary>
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// Anahtar Değer
        /// </summary>
        private long _sonKodu;
        /// <summary>
        /// Güncelleme veya Ekleme yapılan Kolonlar
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Arşiv Konum Sıra No
        /// </summary>
        private string _sira = "";
        /// <summary>
        /// Arşiv Konum Adı
        /// </summary>
        private string _adi = "";
        /// <summary>
        /// Arşiv Konuma ilşkin Açıklama
        /// </summary>
        private string _aciklama = "";
        /// <summary>
        /// Arşiv Tip Adı
        /// </summary>
        private string _tipAdi = "";
        /// <summary>
        /// Arşiv Konum Pasif
        /// </summary>
        private int _pasif = 0;
        /// <summary>
        /// Arşiv Konum Taşıma
        /// </summary>
        private long _tasima = 0;
        /// <summary>
        /// These three move fields have no column name, so setting them never reaches _degisenObje
        /// or the generated SQL.
        /// </summary>
        private long tasimaEskiParentID = 0;
        private long tasimaYeniParentID = 0;
        private long tasimaYeniID = 0; 
        /// <summary>
        /// Arşiv Konum Taşıma Açıklaması
        /// </summary>
        private string _tasimaAciklamasi = "";
        /// <summary>
        /// Anahtar Kolon ADİ
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Log
        /// </summary>
        private string _log = "";
        /// <summary>
        /// Hangi Durumlarda Neler Olduğunun Tespiti Açısından
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// İşlemin Sonuç Açıklaması
        /// </summary>
        private string _sonucAciklama = "";

        /// <summary>
        /// Tablo Adı
        /// </summary>
        private string _tabloAdi = "EBYSARSIVKONUM";
        /// <summary>
        /// Bu nesneden gelen tablo datası
        /// </summary>
        private DataTable dtEbysArsivKonum = new DataTable("EBYSARSIVKONUM");

        /// <summary>
        /// Starts with an empty change set, so a new bean produces SQL only for columns recorded
        /// after construction.
        /// </summary>
        public EbysArsivKonumBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            // This replaces the instance made by the field initializer. Each bean still gets its
            // own ServisIstek.
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            this.SonKodu = 0;
            SetDegisenlerBosalt();
        }
        /// <summary>
        /// Plain flag with no column name. Setting it does not change _kolonAdi, so it can sit
        /// between a tracked setter and SetDegisenler without effect.
        /// </summary>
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
                // The setter changes _kolonAdi but not _degisenObje. If ID is then recorded
                // through SetDegisenler, it also appears in the SET list of GetUpdate.
                this._kolonAdi = "ID";
            }
            get
            {
                return this._id;
            }
        }
        /// <summary>
        /// Kolon Adı : SIRA VARCHAR2(32), Kolon Açıklaması : Arşiv Konumun Kısa Anahtar Numarası
        /// </summary>

        public string Sira
        {
            set
            {
                this._sira = value;
                // SIRA is tracked here, unlike SiraNo on the folder and metadata beans, which
                // records no column.
                this._kolonAdi = "SIRA";
            }
            get
            {
                return this._sira;
            }
        }
        /// <summary>
        /// Kolon Adı : PARENTID NUMBER(19), Kolon Açıklaması : Üst Düzeye Bağlı Arşiv Konumunu Referansı
        /// </summary>

        public long ParetnId
        {
            set
            {
                this._paretnId = value;
                // The property is spelled ParetnId, but the column it records is PARENTID.
                this._kolonAdi = "PARENTID";
            }
            get
            {
                return this._paretnId;
            }
        }
        /// <summary>
        /// Kolon Adı : EBYSBIRIMID NUMBER(19), Kolon Açıklaması : Arşiv Konumunun Ait Olduğu EBYS Birimi
        /// </summary>

        public long EbysBirimId
        {
            set
            {
                this._ebysBirimID = value;
                this._kolonAdi = "EBYSBIRIMID";
            }
            get
            {
                return this._ebysBirimID;
            }
        }
        /// <summary>
        /// Kolon Adı : EBYSKLASORTIPID NUMBER(19), Kolon Açıklaması : Arşiv Konumunun Ait Olduğu Klasör Tipi
        /// </summary>

        public long KlasorTipId
        {
            set
            {
                this._klasorTipId = value;
                // The column name is EBYSKLASORTIPID, not KLASORTIPID.
                this._kolonAdi = "EBYSKLASORTIPID";
            }
            get
            {
                return this._klasorTipId;
            }
        }
        /// <summary>
        /// Kolon Adı : ADI VARCHAR2(255), Kolon Açıklaması : Arşiv Konumu Adı
        /// </summary>

        public string Adi
        {
            set
            {
                this._adi = value;
                this._kolonAdi = "ADI";
            }
            get
            {
                return this._adi;
            }
        }
        /// <summary>
        /// Kolon Adı : ACIKLAMA VARCHAR2(255), Kolon Açıklaması : Arşiv Konuma İlişkin Açıklama
        /// </summary>

        public string Aciklama
        {
            set
            {
                this._aciklama = value;
                this._kolonAdi = "ACIKLAMA";
            }
            get
            {
                return this._aciklama;
            }
        }
        /// <summary>
        /// Kolon Adı : SEVIYE NUMBER(4), Kolon Açıklaması : Arşiv Konumun Yapı İçerisindeki Konumu
        /// </summary>

        public int Seviye
        {
            set
            {
                this._seviye = value;
                this._kolonAdi = "SEVIYE";
            }
            get
            {
                return this._seviye;
            }
        }
        /// <summary>
        /// Kolon Adı : TIP NUMBER(4), Kolon Açıklaması : Arşiv Konum Tipi (Arşiv Konumları 0, Arşiv Biriminee Bağlı Saklama Klasörü 1, Arşiv Birimine Bağlı Özel Konum 2)
        /// </summary>

        public int Tip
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
        /// Kolon Adı : ACILISTARIHI DATE, Kolon Açıklaması : Arşiv Konumun Açılış Tarihi
        /// </summary>

        public DateTime? AcilisTarihi
        {
            set
            {
                this._acilisTarihi = value;
                this._kolonAdi = "ACILISTARIHI";
            }
            get
            {
                return this._acilisTarihi;
            }
        }
        /// <summary>
        /// Kolon Adı : KAPANISTARIHI DATE, Kolon Açıklaması : Arşiv Konumun Kapandığı Tarih
        /// </summary>

        public DateTime? KapanisTarihi
        {
            set
            {
                this._kapanisTarihi = value;
                this._kolonAdi = "KAPANISTARIHI";
            }
            get
            {
                return this._kapanisTarihi;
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
        /// Kolon Adı : TASFIYETARIHI DATE, Kolon Açıklaması : Aarşiv Konumun Hangi Tarihten Sonra Tasfiye Edilebileceği
        /// </summary>

        public DateTime? TasfiyeTarihi
        {
            set
            {
                this._tasfiyeTarihi = value;
                this._kolonAdi = "TASFIYETARIHI";
            }
            get
            {
                return this._tasfiyeTarihi;
            }
        }
        /// <summary>
        /// Kolon Adı : SAKLAMAORTAMI NUMBER(4), Kolon Açıklaması : Arşiv Konumun Saklandığı Ortamı
        /// </summary>

        public int SaklamaOrtami
        {
            set
            {
                this._saklamaOrtami = value;
                this._kolonAdi = "SAKLAMAORTAMI";
            }
            get
            {
                return this._saklamaOrtami;
            }
        }
        /// <summary>
        /// Pasiflestirme
        /// </summary>
        public int Pasif
        {
            set
            {
                this._pasif = value;
                this._kolonAdi = "PASIF";
            }
            get
            {
                return this._pasif;
            }
        }
        /// <summary>
        /// tASIMAaÇIKLAMASI
        /// </summary>
        public string TasimaAciklamasi
        {
            set
            {
                this._tasimaAciklamasi = value;
                // Records TASIMAACIKLAMA, which is not the same spelling as the property name.
                this._kolonAdi = "TASIMAACIKLAMA";
            }
            get
            {
                return this._tasimaAciklamasi;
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
            // No column name is recorded, so cancelling is never written by the generated SQL from
            // this property.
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

        public DataTable DtEbysArsivKonum
        {
            get
            {
                return dtEbysArsivKonum;
            }

            set
            {
                dtEbysArsivKonum = value;
            }
        }
        /// <summary>
        /// Arşiv Konum tipi
        /// </summary>
        public string TipAdi
        {
            // Display-only, like Tasima below. Neither records a column.
            set
            {
                this._tipAdi = value;
            }
            get
            {
                return this._tipAdi;
            }
        }
        /// <summary>
        /// Taşımanın CanliArsivKonumu mu PasifArsivKonumu mu Oldugunu Gösterir
        /// </summary>
        public long Tasima
        {
            set
            {
                this._tasima = value;
            }
            get
            {
                return this._tasima;
            }
        }


        public long TasimaEskiParentId
        {
            get
            {
                return this.tasimaEskiParentID;
            }
            set
            {
                this.tasimaEskiParentID = value;
            }
        }


        public long TasimaYeniParentId
        {
            get
            {
                return this.tasimaYeniParentID;
            }
            set
            {
                this.tasimaYeniParentID = value;
            }
        }


        public long TasimaYeniId
        {
            get
            {
                return this.tasimaYeniID;
            }
            set
            {
                this.tasimaYeniID = value;
            }
        }

        /// <summary>
        /// Güncelleme veya Ekleme yapılan Kolonlar
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Clears the entries in place. This also affects any holder of the same dictionary
            // given through DegisenObje.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Set Edilen Kolonların Seçilen Bir Tanesini Temzielyen Fonksiyon..
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Upper-casing matches the keys that SetDegisenler stores.
            _kolonAdi = _kolonAdi.ToUpper();
            // A column that was never recorded stays absent. A recorded column keeps its key but
            // gets a null value, so it still appears in the generated SQL with null.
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
            // Must run right after the matching setter. The value passed is stored under whatever
            // column name the last tracked setter left. Example: Adi = "Depo"; SetDegisenler(Adi)
            // stores {"ADI": "Depo"}. Calling it twice without a setter in between records nothing
            // the second time.
            _kolonAdi = _kolonAdi.ToUpper();
            // Re-recording a column replaces its earlier value, so the last call wins and no
            // duplicate key is thrown.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // When no tracked setter ran first, the name is empty and the value is silently
            // dropped.
            if (this._kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Resetting the name forces the next SetDegisenler to follow a new setter.
            _kolonAdi = "";
        }
        /// <summary>
        /// Veri Kaynağı : EBYSARSIVKONUM, Açıklaması : Arşiv Yapısının Taşıdığı bilgiler.
        /// </summary>
        public string GetUpdate()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause always uses the current _id, whether or not ID was recorded. Set Id
            // before calling this. With Id left at 0, the statement targets ID = 0.
            selectQuery = "Update EBYSARSIVKONUM SET " + selectQuery + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return selectQuery;
        }
        /// <summary>
        /// Veri Kaynağı : EBYSARSIVKONUM, Açıklaması : Arşiv Yapısının Taşıdığı bilgiler.
        /// </summary>
        public string GetInsert()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetInsert(_degisenObje);
            // Column and value lists come only from recorded entries. Columns that were set but
            // never passed to SetDegisenler are left out.
            selectQuery = "Insert INTO EBYSARSIVKONUM " + selectQuery;
            return selectQuery;
        }
        /// <summary>
        /// Burada Her Şey Logluanır
        /// </summary>
        public string GetLog()
        {
            string selectQuery = "";
            // Covers only the recorded entries, not the whole row.
            selectQuery = SqlVtIslem.GetLog(_degisenObje);
            return selectQuery;
        }


    }
}
