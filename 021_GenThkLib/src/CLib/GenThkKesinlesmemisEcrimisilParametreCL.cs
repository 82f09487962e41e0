/// 08.01.2026 12:16:14
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// 08.01.2026 12:16:14 - GENTHKKESECRIMISILPARAMETRE tablosu için veri taşıma nesnesi
    /// </summary>
    public class GenThkKesinlesmemisEcrimisilParametreCL
    {
        #region  --Değişken Tanımları
        private bool _kayitVarmi = false;
        /// <summary>
        /// Not changed by any member of this class; it holds whatever state the caller assigns.
        /// </summary>
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "GENTHKKESECRIMISILPARAMETRE";
        /// <summary>
        /// Keys are uppercase column names and values are the pending values. The statements and
        /// log text are built only from here.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Object> _degisenObje = new System.Collections.Generic.Dictionary<string, Object>();
        private long _id = 0;
        private string _birim1 = "";
        private string _birim2 = "";
        private string _onaylayanUnvan = "";
        private string _onaylayan = "";
        private string _duzenleyenUnvan = "";
        private string _duzenleyen = "";
        private string _iban = "";
        private string _bankaAdiSube = "";
        private string _iletisimBilgileri = "";
        /// <summary>
        /// An int column. No range is checked, so zero or negative values are passed on as they
        /// are.
        /// </summary>
        private int _vadeyeEkGun = 0;
        private string _birimSefiUnvan = "";
        private string _birimSefi = "";
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;
        #endregion


        #region --YapıMetot
        /// <summary>
        /// GenThkKesinlesmemisEcrimisilParametreCL nesnesinin yeni bir örneğini oluşturur
        /// </summary>
        public GenThkKesinlesmemisEcrimisilParametreCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;

            // Makes a new instance start with no pending columns.
            SetDegisenlerBosalt();
        } 
        #endregion

        #region --Özellikler
        /// <summary>
        /// Nesnenin bağlı olduğu kaydın veritabanına kayıtlı olup olmadığı bilgisi
        /// Property: O:Hayır, 1:Evet
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { this._kayitVarmi = value; }
        }
        /// <summary>
        /// Nesnenin bağlı olduğu kaydın Kaydet metodu sonucu tabloda kaydedilip kaydedilmediği bilgisi
        /// Property: O:Hayır, 1:Evet
        /// </summary>
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { this._kayitEdildimi = value; }
        }
        /// <summary>
        /// Nesnenin bağlı olduğu kaydın Sil metodu sonucu tabloda silinip silinmediği bilgisi
        /// Property: O:Hayır, 1:Evet
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { this._iptalEdildimi = value; }
        }
        /// <summary>
        /// Son veritabanı işlem hata logu
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { this._log = value; }
        }
        /// <summary>
        /// Nesnenin bağlı olduğu verilerin depolandığı tablonun adı
        /// Property - Readonly
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Nesnedeki değişiklikleri tutan dictionary nesnesi
        /// </summary>
        public System.Collections.Generic.Dictionary<string, Object> DegisenObje
        {
            get { return _degisenObje; }
            // Swapping the dictionary discards recorded changes, and the new instance may be
            // shared with the caller.
            set { this._degisenObje = value; }
        }

        #region Kaydın özellikleri
        /// <summary>
        /// Veritabanı tablosundaki ID alanına karşılık gelir
        /// </summary>
        public long Id
        {
            get { return _id; }
            // A setter only remembers the column name. Call SetDegisenler right after it, or the
            // change is lost. Setting two columns before that call keeps only the second.
            set { this._id = value; _kolonAdi = "ID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BIRIM1 alanına karşılık gelir
        /// </summary>
        public string Birim1
        {
            get { return _birim1; }
            set { this._birim1 = value; _kolonAdi = "BIRIM1";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BIRIM2 alanına karşılık gelir
        /// </summary>
        public string Birim2
        {
            get { return _birim2; }
            set { this._birim2 = value; _kolonAdi = "BIRIM2";}
        }
        /// <summary>
        /// Veritabanı tablosundaki ILETISIMBILGILERI alanına karşılık gelir
        /// </summary>
        public string IletisimBilgileri
        {
            get { return _iletisimBilgileri; }
            set { this._iletisimBilgileri = value; _kolonAdi = "ILETISIMBILGILERI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki ONAYLAYANUNVAN alanına karşılık gelir
        /// </summary>
        public string OnaylayanUnvan
        {
            get { return _onaylayanUnvan; }
            set { this._onaylayanUnvan = value; _kolonAdi = "ONAYLAYANUNVAN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki ONAYLAYAN alanına karşılık gelir
        /// </summary>
        public string Onaylayan
        {
            get { return _onaylayan; }
            set { this._onaylayan = value; _kolonAdi = "ONAYLAYAN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki DUZENLEYENUNVAN alanına karşılık gelir
        /// </summary>
        public string DuzenleyenUnvan
        {
            get { return _duzenleyenUnvan; }
            set { this._duzenleyenUnvan = value; _kolonAdi = "DUZENLEYENUNVAN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki DUZENLEYEN alanına karşılık gelir
        /// </summary>
        public string Duzenleyen
        {
            get { return _duzenleyen; }
            set { this._duzenleyen = value; _kolonAdi = "DUZENLEYEN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BANKAADISUBE alanına karşılık gelir
        /// </summary>
        public string BankaAdiSube
        {
            get { return _bankaAdiSube; }
            set { this._bankaAdiSube = value; _kolonAdi = "BANKAADISUBE";}
        }
        /// <summary>
        /// Veritabanı tablosundaki IBAN alanına karşılık gelir
        /// </summary>
        public string Iban
        {
            get { return _iban; }
            set { this._iban = value; _kolonAdi = "IBAN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki VADEYEEKGUN alanına karşılık gelir
        /// </summary>
        public int VadeyeEkGun
        {
            get { return _vadeyeEkGun; }
            set { this._vadeyeEkGun = value; _kolonAdi = "VADEYEEKGUN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BIRIMSEFIUNVAN alanına karşılık gelir
        /// </summary>
        public string BirimSefiUnvan
        {
            get { return _birimSefiUnvan; }
            set { this._birimSefiUnvan = value; _kolonAdi = "BIRIMSEFIUNVAN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BIRIMSEFI alanına karşılık gelir
        /// </summary>
        public string BirimSefi
        {
            get { return _birimSefi; }
            set { this._birimSefi = value; _kolonAdi = "BIRIMSEFI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki LOGISLEMNO alanına karşılık gelir
        /// </summary>
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { this._logIslemNo = value; _kolonAdi = "LOGISLEMNO";}
        }
        /// <summary>
        /// Veritabanı tablosundaki ILKKAYITKULLANICIID alanına karşılık gelir
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { this._ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki SONKAYITKULLANICIID alanına karşılık gelir
        /// </summary>
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { this._sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki ILKKAYITTARIHI alanına karşılık gelir
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { this._ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki SONKAYITTARIHI alanına karşılık gelir
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { this._sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki LINKID alanına karşılık gelir
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set { this._linkId = value; _kolonAdi = "LINKID";}
        }
        #endregion

        #endregion

        #region --Publik Metotlar
        /// <summary>
        /// Nesnedeki değişiklikleri tutan dictionary nesnesini boşaltır
        /// </summary>
        public void SetDegisenlerBosalt(){
            // Clear after a save so the same columns are not sent again.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nesnedeki değişiklikleri tutan dictionary nesnesini boşaltır
        /// </summary>
        /// <param name="_kolonAdi">Dictionary nesnesinden çıkarılacak kolon adı</param>
        public void SetDegisenlerBosalt(string _kolonAdi){
            // The name is uppercased with the current culture, so use the setters' uppercase
            // names. Null throws.
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi)){
                // The key is kept with a null value, so the column still appears in the generated
                // text. Unknown names are ignored.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Nesnedeki değişiklikleri tutan dictionary nesnesine değişiklik ekler
        /// </summary>
        /// <param name="param">Parametre adı Degisiklik eklenecek kolon adı</param>
        public void SetDegisenler(object param)
        {
            // Records the value under the last setter's column. Example: after "Iban = x" the
            // caller passes x, storing ("IBAN", x).
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a later value replace an earlier one without a duplicate-key
            // exception.
            if(_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty name, meaning no pending setter, causes the value to be ignored.
            if(_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Reset so a repeated call records nothing.
            _kolonAdi = "";
        }
        /// <summary>
        /// Nesnedeki belirtilen kolon ait değişiklikleri tutan dictionary nesnesini boşaltır
        /// </summary>
        /// <param name="_kolonAdi">Dictionary nesnesinden çıkarılacak kolon adı</param>
        public void GetBosalt(string _kolonAdi){
            // Same effect as SetDegisenlerBosalt(string): the column remains with a null value.
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi)){
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Dictionary nesnesindeki kolon-deger ikililerini Update cümleciği tarzına çevirir
        /// </summary>
        /// <returns>Update Cümleciği</returns>
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = SqlVtIslem.GetUpdate(this._degisenObje);
            // The row is selected only by the Id field. Example: Id = 7 gives "Where ID = 7". Set
            // Id first, since 0 targets ID = 0.
            _sorgu = "Update " + this._tabloAdi + " SET " + _sorgu + " Where " + "ID" + " = " + this._id.ToString();
            return _sorgu;
        }
        /// <summary>
        /// Dictionary nesnesindeki kolon-deger ikililerini Insert cümleciği tarzına çevirir
        /// </summary>
        /// <returns>Insert Cümleciği</returns>
        public string GetInsert()
        {
            string _sorgu = "";
            _sorgu = SqlVtIslem.GetInsert(this._degisenObje);
            // Only recorded columns are included in the insert.
            _sorgu = "Insert INTO " + this._tabloAdi + " " + _sorgu;
            return _sorgu;
        }
        /// <summary>
        /// Dictionary nesnesini log niteliğinde bir dizgi cümlesi oluşturmak için kullanılır
        /// </summary>
        /// <returns>Log cümlesi</returns>
        public string GetLog()
        {
            string _sorgu = "";
            // Describes pending changes only, not the whole record.
            _sorgu = SqlVtIslem.GetLog(this._degisenObje);
            return _sorgu;
        }
        #endregion
    }
}
