/// 08.01.2026 12:16:14
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// 08.01.2026 12:16:14 - GENTHKKESPARACEZALARIDETAY tablosu için veri taşıma nesnesi
    /// </summary>
    public class GenThkKesinlesmemisParaCezalariDetayCL
    {
        #region  --Değişken Tanımları
        /// <summary>
        /// Not changed by any member of this class; it holds whatever state the caller assigns.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "GENTHKKESPARACEZALARIDETAY";
        /// <summary>
        /// Keys are uppercase column names and values are the pending column values. GetUpdate,
        /// GetInsert and GetLog build their text from this dictionary only, not from the fields
        /// below.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Object> _degisenObje = new System.Collections.Generic.Dictionary<string, Object>();
        private long _id = 0;
        private long _genTkKesParaCezalariId = 0;
        private long _bvkTahakkukBaslikId = 0;
        private long _bvkTahakkukDetayId = 0;
        private long _bvkBeyanId = 0;
        private long _sbtVergiKalemiId = 0;
        /// <summary>
        /// Kept as a long, so any numeric value is accepted; nothing here limits it to 0 or 1.
        /// </summary>
        private long _beyanAnaGelirMi = 0;
        private long _sira = 0;
        private DateTime? _tahakkukTarihi;
        private string _vergiAdi = "";
        private int _taksitNo = 0;
        private DateTime? _vadeTarihi;
        private decimal _matrah;
        private decimal _carpan;
        private decimal _bolen;
        private decimal _tutar;
        private decimal _kdvOrani;
        private decimal _kdvTutari;
        private decimal _toplam;
        private decimal _iptal;
        private decimal _tahsilat;
        private string _kdvDurumu = "";
        private long _tahakkukNo = 0;
        private int _tahakkukBugunMu = 0;
        /// <summary>
        /// This field and the next have no column name, so they never reach the change dictionary
        /// through SetDegisenler.
        /// </summary>
        private decimal _indirimTutari;
        private decimal _indirimSonrasiToplam;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;
        #endregion


        #region --YapıMetot
        /// <summary>
        /// GenThkKesinlesmemisParaCezalariDetayCL nesnesinin yeni bir örneğini oluşturur
        /// </summary>
        public GenThkKesinlesmemisParaCezalariDetayCL()
        {
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;

            // The dictionary is already empty on a new instance. This call makes a new object
            // start with no pending columns.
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
        /// Son metot sonuçlarıyla ilgili açıklama
        /// </summary>
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { this._sonucAciklama = value; }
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
            // Replacing the dictionary drops every change recorded so far. Later Set and Get calls
            // then work on the new instance, which may be shared with the caller.
            set { this._degisenObje = value; }
        }

        #region Kaydın özellikleri
        /// <summary>
        /// Veritabanı tablosundaki ID alanına karşılık gelir
        /// </summary>
        public long Id
        {
            get { return _id; }
            // Like every column setter, this only stores the value and remembers the column name.
            // SetDegisenler must be called next, or the change is never recorded. If ID is
            // recorded, it appears among the SET columns as well as in the WHERE clause of
            // GetUpdate.
            set { this._id = value; _kolonAdi = "ID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki GENTHKKESPARACEZALARIID alanına karşılık gelir
        /// Nesne:GenThkKesinlesmemisParaCezalari
        /// </summary>
        public long GenTkKesParaCezalariId
        {
            get { return _genTkKesParaCezalariId; }
            // Setting two columns in a row before calling SetDegisenler records only the second
            // one, because each setter overwrites the remembered name.
            set { this._genTkKesParaCezalariId = value; _kolonAdi = "GENTHKKESPARACEZALARIID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BVKTAHAKKUKBASLIKID alanına karşılık gelir
        /// Nesne:BvkTahakkukBaslik
        /// </summary>
        public long BvkTahakkukBaslikId
        {
            get { return _bvkTahakkukBaslikId; }
            set { this._bvkTahakkukBaslikId = value; _kolonAdi = "BVKTAHAKKUKBASLIKID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BVKTAHAKKUKDETAYID alanına karşılık gelir
        /// </summary>
        public long BvkTahakkukDetayId
        {
            get { return _bvkTahakkukDetayId; }
            set { this._bvkTahakkukDetayId = value; _kolonAdi = "BVKTAHAKKUKDETAYID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BVKBEYANID alanına karşılık gelir
        /// Nesne:BvkBeyan
        /// </summary>
        public long BvkBeyanId
        {
            get { return _bvkBeyanId; }
            set { this._bvkBeyanId = value; _kolonAdi = "BVKBEYANID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki SBTVERGIKALEMIID alanına karşılık gelir
        /// Nesne:SbtVergiKalemi
        /// </summary>
        public long SbtVergiKalemiId
        {
            get { return _sbtVergiKalemiId; }
            set { this._sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BEYANANAGELIRMI alanına karşılık gelir
        /// </summary>
        public long BeyanAnaGelirMi
        {
            get { return _beyanAnaGelirMi; }
            set { this._beyanAnaGelirMi = value; _kolonAdi = "BEYANANAGELIRMI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki SIRA alanına karşılık gelir
        /// </summary>
        public long Sira
        {
            get { return _sira; }
            set { this._sira = value; _kolonAdi = "SIRA";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TAHAKKUKTARIHI alanına karşılık gelir
        /// </summary>
        public DateTime? TahakkukTarihi
        {
            get { return _tahakkukTarihi; }
            set { this._tahakkukTarihi = value; _kolonAdi = "TAHAKKUKTARIHI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki VERGIADI alanına karşılık gelir
        /// </summary>
        public string VergiAdi
        {
            get { return _vergiAdi; }
            set { this._vergiAdi = value; _kolonAdi = "VERGIADI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TAKSITNO alanına karşılık gelir
        /// </summary>
        public int TaksitNo
        {
            get { return _taksitNo; }
            set { this._taksitNo = value; _kolonAdi = "TAKSITNO";}
        }
        /// <summary>
        /// Veritabanı tablosundaki VADETARIHI alanına karşılık gelir
        /// </summary>
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { this._vadeTarihi = value; _kolonAdi = "VADETARIHI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki MATRAH alanına karşılık gelir
        /// </summary>
        public decimal Matrah
        {
            get { return _matrah; }
            set { this._matrah = value; _kolonAdi = "MATRAH";}
        }
        /// <summary>
        /// Veritabanı tablosundaki CARPAN alanına karşılık gelir
        /// </summary>
        public decimal Carpan
        {
            get { return _carpan; }
            set { this._carpan = value; _kolonAdi = "CARPAN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki BOLEN alanına karşılık gelir
        /// </summary>
        public decimal Bolen
        {
            get { return _bolen; }
            set { this._bolen = value; _kolonAdi = "BOLEN";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TUTAR alanına karşılık gelir
        /// </summary>
        public decimal Tutar
        {
            get { return _tutar; }
            set { this._tutar = value; _kolonAdi = "TUTAR";}
        }
        /// <summary>
        /// Veritabanı tablosundaki KDVORANI alanına karşılık gelir
        /// </summary>
        public decimal KdvOrani
        {
            get { return _kdvOrani; }
            set { this._kdvOrani = value; _kolonAdi = "KDVORANI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki KDVTUTARI alanına karşılık gelir
        /// </summary>
        public decimal KdvTutari
        {
            get { return _kdvTutari; }
            set { this._kdvTutari = value; _kolonAdi = "KDVTUTARI";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TOPLAM alanına karşılık gelir
        /// </summary>
        public decimal Toplam
        {
            get { return _toplam; }
            set { this._toplam = value; _kolonAdi = "TOPLAM";}
        }
        /// <summary>
        /// Veritabanı tablosundaki IPTAL alanına karşılık gelir
        /// </summary>
        public decimal Iptal
        {
            get { return _iptal; }
            set { this._iptal = value; _kolonAdi = "IPTAL";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TAHSILAT alanına karşılık gelir
        /// </summary>
        public decimal Tahsilat
        {
            get { return _tahsilat; }
            set { this._tahsilat = value; _kolonAdi = "TAHSILAT";}
        }
        /// <summary>
        /// Veritabanı tablosundaki KDVDURUMU alanına karşılık gelir
        /// </summary>
        public string KdvDurumu
        {
            get { return _kdvDurumu; }
            set { this._kdvDurumu = value; _kolonAdi = "KDVDURUMU";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TAHAKKUKNO alanına karşılık gelir
        /// </summary>
        public long TahakkukNo
        {
            get { return _tahakkukNo; }
            set { this._tahakkukNo = value; _kolonAdi = "TAHAKKUKNO";}
        }
        /// <summary>
        /// Veritabanı tablosundaki TAHAKKUKBUGUNMU alanına karşılık gelir
        /// </summary>
        public int TahakkukBugunMu
        {
            get { return _tahakkukBugunMu; }
            set { this._tahakkukBugunMu = value; _kolonAdi = "TAHAKKUKBUGUNMU";}
        }
        /// <summary>
        /// İndirim tutarı (tabloda karşılığı yoktur)
        /// </summary>
        public decimal IndirimTutari
        {
            get { return _indirimTutari; }
            // This setter leaves the remembered column name alone. A SetDegisenler call after it
            // records the value under whatever column was set last, or under nothing if none is
            // pending.
            set { this._indirimTutari = value; }
        }
        /// <summary>
        /// İndirim sonrası toplam (tabloda karşılığı yoktur)
        /// </summary>
        public decimal IndirimSonrasiToplam
        {
            get { return _indirimSonrasiToplam; }
            // Same as IndirimTutari: this value is not in the table, and calling SetDegisenler
            // right after this setter does not record it.
            set { this._indirimSonrasiToplam = value; }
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
            // Call this after a successful insert or update. Otherwise the same columns are sent
            // again on the next GetUpdate or GetInsert.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Nesnedeki değişiklikleri tutan dictionary nesnesini boşaltır
        /// </summary>
        /// <param name="_kolonAdi">Dictionary nesnesinden çıkarılacak kolon adı</param>
        public void SetDegisenlerBosalt(string _kolonAdi){
            // The name is uppercased with the current culture. Pass it in the same uppercase form
            // the setters use so that it matches the stored key. A null argument throws here.
            _kolonAdi = _kolonAdi.ToUpper();
            if(_degisenObje.ContainsKey(_kolonAdi)){
                // The key is kept with a null value rather than removed, so the column still
                // reaches GetUpdate, GetInsert and GetLog, now carrying null. Nothing happens if
                // the column was never recorded.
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
            // Consumes the name left by the most recent column setter. Example: after "Tutar =
            // 150m" the caller passes 150m, and the pair ("TUTAR", 150m) is stored.
            _kolonAdi = _kolonAdi.ToUpper();
            // Remove before Add lets a repeated change to the same column replace the earlier
            // value instead of throwing a duplicate-key exception.
            if(_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no pending setter the name is empty, so the value is dropped silently.
            if(_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means a second SetDegisenler call without a new setter records
            // nothing.
            _kolonAdi = "";
        }
        /// <summary>
        /// Nesnedeki belirtilen kolon ait değişiklikleri tutan dictionary nesnesini boşaltır
        /// </summary>
        /// <param name="_kolonAdi">Dictionary nesnesinden çıkarılacak kolon adı</param>
        public void GetBosalt(string _kolonAdi){
            // Behaves the same as SetDegisenlerBosalt(string): the column stays in the dictionary
            // with a null value.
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
            // With an empty dictionary the SET list comes from SqlVtIslem alone, so check
            // DegisenObje.Count before running the result.
            _sorgu = SqlVtIslem.GetUpdate(this._degisenObje);
            // The row is chosen only by the Id field as it is now. Example: with Id = 42 and TUTAR
            // changed, the text is "Update GENTHKKESPARACEZALARIDETAY SET … Where ID = 42". Set Id
            // before calling this; a default of 0 targets ID = 0.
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
            // Only the columns present in the dictionary take part. Columns never passed through
            // SetDegisenler are left out of the insert entirely.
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
            // Reflects pending changes only, including columns reset to null. It does not describe
            // the whole record.
            _sorgu = SqlVtIslem.GetLog(this._degisenObje);
            return _sorgu;
        }
        #endregion
    }
}
