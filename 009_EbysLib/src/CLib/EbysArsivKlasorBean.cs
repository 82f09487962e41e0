using BelmeRo.Lib.Vt;
using System;
using System.Data;
using System.Collections.Generic;
namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Holds one EBYSARSIVKLASOR row. It uses the same recorded-column mechanism as
    /// EbysArsivKonumBean: a tracked setter names a column, and SetDegisenler stores its value.
    /// </summary>
    [Serializable()]
    public class EbysArsivKlasorBean
    {
        private long _id;
        private long _ebysArsivID;
        /// <summary>
        /// İşlemin hangi ebys birimi için yapıldığını belli eden alan
        /// </summary>
        private long _ebysBirimID;
        private long _ebysArsivKonumID;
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
        /// Tip (Dosya 0, Alt Dosya 1)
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
        /// Son Değiştiren Kullanıcı
        /// </summary>
        private long _sonKayitKullaniciId;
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
        /// Arşiv Dosya Adı
        /// </summary>
        private string _adi = "";
        /// <summary>
        /// Arşiv Dosya Hiyerasi ..
        /// </summary>
        private string _hiyarasi = "";
        /// <summary>
        /// Arşiv Dosya Tip Açıklaması..
        /// </summary>
        private string _klasorTipAciklama = "";
        /// <summary>
        /// Arşiv Dosya Saklama Ortamı..
        /// </summary>
        private string _saklamaOrtamiAciklama = "";
        /// <summary>
        /// Arşiv Dosyaya İlişkin Açıklama
        /// </summary>
        private string _aciklama = "";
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
        /// Arşiv Sıra Numarası
        /// </summary>
        private string _siraNo = "";
        /// <summary>
        /// İşlemin Sonuç Açıklaması
        /// </summary>
        private string _sonucAciklama = "";

        /// <summary>
        /// Tablo Adı
        /// </summary>
        private string _tabloAdi = "EBYSARSIVKLASOR";
        /// <summary>
        /// Bu nesneden gelen tablo datası
        /// </summary>
        private DataTable dtEbysArsivKlasor = new DataTable("EBYSARSIVKLASOR");

        /// <summary>
        /// Starts with an empty change set. Only columns recorded afterwards reach the SQL.
        /// </summary>
        public EbysArsivKlasorBean()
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
                // Setting Id changes _kolonAdi. GetUpdate always uses _id in its WHERE clause.
                this._kolonAdi = "ID";
            }
            get
            {
                return this._id;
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
        /// Kolon Adı : EBYSARSIVID NUMBER(19), Kolon Açıklaması : Dosya Plan İd
        /// </summary>

        public long EbysArsivId
        {
            set
            {
                this._ebysArsivID = value;
                this._kolonAdi = "EBYSARSIVID";
            }
            get
            {
                return this._ebysArsivID;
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
        /// Kolon Adı : EBYSARSIVKONUMID NUMBER(19), Kolon Açıklaması : Arşiv Konumunun Ait Olduğu Arşiv Birim İD
        /// </summary>

        public long EbysArsivKonumId
        {
            set
            {
                this._ebysArsivKonumID = value;
                // Links the folder to its archive location row through EBYSARSIVKONUMID.
                this._kolonAdi = "EBYSARSIVKONUMID";
            }
            get
            {
                return this._ebysArsivKonumID;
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
                // The column name is EBYSKLASORTIPID.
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
            // No column name is recorded, so the flag stays outside the generated SQL.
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
        /// Arşiv Sıra Numarası
        /// </summary>
        public string SiraNo
        {
            // SiraNo records no column. Hiyarasi, KlasorTipAciklama and SaklamaOrtamiAciklama
            // below are likewise display-only.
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

        public DataTable DtEbysArsivKlasor
        {
            get
            {
                return dtEbysArsivKlasor;
            }

            set
            {
                dtEbysArsivKlasor = value;
            }
        }
        /// <summary>
        /// Arşiv Dosyanın Hiyarasi Bilgisi
        /// </summary>
        public string Hiyarasi
        {
            set
            {
                this._hiyarasi = value;
            }
            get
            {
                return this._hiyarasi;
            }
        }
        /// <summary>
        /// Arşiv Dosyanın Tip Açıklaması
        /// </summary>
        public string KlasorTipAciklama
        {
            set
            {
                this._klasorTipAciklama = value;
            }
            get
            {
                return this._klasorTipAciklama;
            }
        }
        /// <summary>
        /// Arşiv Dosyanın Saklama Ortamı..
        /// </summary>
        public string SaklamaOrtamiAciklama
        {
            set
            {
                this._saklamaOrtamiAciklama = value;
            }
            get
            {
                return this._saklamaOrtamiAciklama;
            }
        }

        /// <summary>
        /// Güncelleme veya Ekleme yapılan Kolonlar
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Clears in place. This also affects any holder of the same dictionary given through
            // DegisenObje.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Set Edilen Kolonların Seçilen Bir Tanesini Temzielyen Fonksiyon..
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Only a recorded column is affected. Its key stays and its value becomes null, so the
            // column remains in the generated SQL.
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
            // Must follow the matching tracked setter directly, because the stored key is the last
            // recorded column name. A repeated column replaces its earlier value.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no preceding tracked setter, the name is empty and the value is dropped.
            if (this._kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Resetting the name means each value needs its own setter call first.
            _kolonAdi = "";
        }
        /// <summary>
        /// Veri Kaynağı : EBYSARSIVKLASOR, Açıklaması : Arşiv Klasöründeki Alt Klasörlerin Taşıdığı bilgiler.
        /// </summary>
        public string GetUpdate()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetUpdate(_degisenObje);
            // The WHERE clause uses _id even if ID was never recorded. With Id left at 0, the
            // statement targets ID = 0.
            selectQuery = "Update EBYSARSIVKLASOR SET " + selectQuery + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return selectQuery;
        }
        /// <summary>
        /// Veri Kaynağı : EBYSARSIVKLASOR, Açıklaması : Arşiv Klasöründeki Alt Klasörlerin Taşıdığı bilgiler.
        /// </summary>
        public string GetInsert()
        {
            string selectQuery = "";
            selectQuery = SqlVtIslem.GetInsert(_degisenObje);
            // Only recorded entries become insert columns.
            selectQuery = "Insert INTO EBYSARSIVKLASOR " + selectQuery;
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
