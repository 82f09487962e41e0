/*
 * Holds one EBYSEVRAKSDP row, which links an evrak to a personel, birim, havale and zimmet record,
 * and builds update, insert and log text from the columns marked as changed. A column setter
 * stores the value and leaves its column name in _kolonAdi. SetDegisenler(value) then copies that
 * name and the value into _degisenObje and clears the name, so the two calls must alternate column
 * by column. GetUpdate, GetInsert and GetLog pass that dictionary to the SqlVtIslem helpers and
 * add the table name. GetUpdate also adds an ID condition from _id.
 */
using System;
using System.Collections.Generic;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// EBYSEVRAKSDP tablosu için oluşturulmuştur.
    /// </summary>
    [Serializable]
    public class EbysEvrakSdpBean
    {
        /// <summary>
        /// Starts with cleared flags, SonKodu at 0, a fresh service object and an empty
        /// changed-column dictionary, so nothing is written until columns are recorded.
        /// </summary>
        public EbysEvrakSdpBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        #region Class Degiskenleri
        // EBYSEVRAKSDP Tablo Objeleri
        private Int64 _ebysEvrakID = 0;
        private Int64 _ebysSdpID = 0;
        private Int64 _ebysPersonelID = 0;
        private Int64 _ebysBirimID = 0;
        private Int64 _ebysEvrakBirimHavaleID = 0;
        private Int64 _ebysEvrakZimmetPersonelID = 0;

        private Int64 _id = 0;
        private Int64 _aktifSira = 0;
        private Int64 _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private Boolean _iptalEdildimi = false;
        private Boolean _kayitEdildimi = false;
        private Boolean _kayitVarmi = false;
        private Int64 _linkId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi = null;
        /// <summary>
        /// Only changes through the SonKodu property; no method in this class assigns it.
        /// </summary>
        private Int64 _sonKodu = 0;
        #endregion

        #region Class Degiskenleri
        /// <summary>
        /// Changed columns keyed by column name and read by GetUpdate, GetInsert and GetLog; each
        /// key occurs at most once because SetDegisenler removes before adding.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Kept as a string, so whatever text the caller sets is the value recorded for ISLEMSAATI.
        /// </summary>
        private string _islemSaati = "";
        private string _tasimaAciklamasi = "";
        /// <summary>
        /// Name left by the last column setter; consumed and emptied by SetDegisenler.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Returned by TabloAdi; GetUpdate and GetInsert write the table name literally and do not
        /// read it.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKSDP";
        /// <summary>
        /// DataTable named after the table and exposed through DtEbysEvrakSdp; no method here fills
        /// it.
        /// </summary>
        private System.Data.DataTable dtEbysEvrakSdp = new System.Data.DataTable("EBYSEVRAKSDP");

        public Int64 Tasima { get; private set; }
        public Int64 TasimaEskiSdpID { get; private set; }


        #endregion

        #region Class Get/Set
        /// <summary>
        ///  EBYSEVRAKSDP bilgileri çekildimi?
        /// </summary>
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        /// <summary>
        ///  EBYSEVRAKSDP bilgilerinde değişiklik olmuş mu?
        /// </summary>
        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        /// <summary>
        /// Servis çağrıları için objedir
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }

        }
        /// <summary>
        /// Tabloda yapılan değişiklikler belirtilir.
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        /// <summary>
        /// Tabloya son kayıt edilen kaydın idsi tutulur.
        /// </summary>
        public Int64 SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }
        /// <summary>
        /// Çalıştığı tablonun adı.
        /// </summary>
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }


        }
        /// <summary>
        /// Tabloda değişen kolonlar.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            // Swapping the dictionary swaps what the Get* methods read, since they use the field
            // directly.
            set { _degisenObje = value; }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu Id Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // Leaving ID pending means a following SetDegisenler puts ID among the changed
                // columns, while GetUpdate also uses _id in its WHERE clause.
                _kolonAdi = "ID";
            }
        }
        
                
        /// <summary>
        /// EBYSEVRAKSDP Tablosu EbysEvrakId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 EbysEvrakId
        {
            get { return _ebysEvrakID; }
            set
            {
                _ebysEvrakID = value;
                // Setting a second column before SetDegisenler overwrites this name, so only the
                // later column is recorded.
                _kolonAdi = "EBYSEVRAKID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu EbysPersonelId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 EbysPersonelId
        {
            get { return _ebysPersonelID; }
            set
            {
                _ebysPersonelID = value;
                _kolonAdi = "EBYSPERSONELID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu EbysBirimId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 EbysBirimId
        {
            get { return _ebysBirimID; }
            set
            {
                _ebysBirimID = value;
                _kolonAdi = "EBYSBIRIMID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu EbysSdpId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 EbysSdpId
        {
            get { return _ebysSdpID; }
            set
            {
                _ebysSdpID = value;
                _kolonAdi = "EBYSSDPID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu EbysEvrakHavaleBirimId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 EbysEvrakBirimHavaleID
        {
            get { return _ebysEvrakBirimHavaleID; }
            set
            {
                _ebysEvrakBirimHavaleID = value;
                // The recorded name is EBYSEVRAKHAVALEBIRIMID, which differs in word order from
                // the property name; a caller clearing it through SetDegisenlerBosalt must pass
                // that form.
                _kolonAdi = "EBYSEVRAKHAVALEBIRIMID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu EbysEvrakZimmetPersonelId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 EbysEvrakZimmetPersonelID
        {
            get { return _ebysEvrakZimmetPersonelID; }
            set
            {
                _ebysEvrakZimmetPersonelID = value;
                _kolonAdi = "EBYSEVRAKZIMMETPERSONELID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu IslemSaati Kolonu için kullanılmaktadır.
        /// </summary>
        public string IslemSaati
        {
            get { return _islemSaati; }
            set
            {
                _islemSaati = value;
                // The value is stored as given; SetDegisenler decides what is recorded, because it
                // takes its value from its own argument, not from this field.
                _kolonAdi = "ISLEMSAATI";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu TasimaAciklama Kolonu için kullanılmaktadır.
        /// </summary>
        public string TasimaAciklamasi
        {
            get { return _tasimaAciklamasi; }
            set
            {
                _tasimaAciklamasi = value;
                // The recorded column is TASIMAACIKLAMA, without the final "SI" of the property
                // name.
                _kolonAdi = "TASIMAACIKLAMA";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu IlkKayitKullaniciId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu SonKayitKullaniciId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu IlkKayitTarihi Kolonu için kullanılmaktadır.
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu SonKayitTarihi Kolonu için kullanılmaktadır.
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu LinkId Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu IptalEdildimi Kolonu için kullanılmaktadır.
        /// </summary>
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            // IptalEdildimi, SiraNo and SonucAciklama leave _kolonAdi untouched, so calling
            // SetDegisenler right after them records the previously set column, or nothing.
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// EBYSEVRAKSDP Tablosu SiraNo Kolonu için kullanılmaktadır.
        /// </summary>
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }
        /// <summary>
        /// EBYSEVRAKSDP Tablosu SonucAciklama Kolonu için kullanılmaktadır.
        /// </summary>
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// EBYSEVRAKSDP Tablo İçeriği
        /// </summary>
        public System.Data.DataTable DtEbysEvrakSdp
        {
            get { return dtEbysEvrakSdp; }
            set { dtEbysEvrakSdp = value; }
        }
        #endregion

        #region Update, Insert ve Log Fonksiyonları
        /// <summary>
        /// Değişen objeleri boşaltır.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Empties the dictionary; Get* calls after this see no changed columns.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Verilen degerle ilgili alanı değişenlerden çıkarır.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The argument hides the field of the same name, so the pending column is not
            // affected; passing null throws NullReferenceException on ToUpper.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                // The entry remains with a null value rather than being removed, so it is still
                // passed to the helpers. Example: "ebyssdpid" with EBYSSDPID mapped to 5 becomes
                // EBYSSDPID mapped to null; an unknown name changes nothing.
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Class da yeni set edilen alanların kullanılması dolayısıyla ekendi.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // The key is the name exactly as the setter stored it, and setters store upper-case
            // names. Example: EbysSdpId = 5, SetDegisenler(5), EbysSdpId = 7, SetDegisenler(7)
            // leaves one EBYSSDPID entry with 7.
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty name, meaning no setter since the last call, adds nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Emptying the name keeps one setter call from being recorded twice.
            _kolonAdi = "";
        }
        /// <summary>
        /// Tablodaki değişikliklere göre update değişkeni yaratır.
        /// </summary>
        public string GetUpdate()
        {
            string param = "";

            // Only the changed-column dictionary goes to the helper; the ID condition is appended
            // afterwards.
            param = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause always takes the current _id through KentLong, recorded or not; if
            // Id was never set, _id is still 0.
            param = "Update EBYSEVRAKSDP SET " + param + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return param;
        }
        /// <summary>
        /// Tablodaki değişikliklere göre insert sorgusu yaratır.
        /// </summary>
        public string GetInsert()
        {
            string param = "";
            // The helper's result follows the table name and a space with nothing inserted between
            // them.
            param = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            param = "Insert INTO EBYSEVRAKSDP " + param;

            return param;
        }
        /// <summary>
        /// Degisen objelere göre log stringi yaratılır.
        /// </summary>
        public string GetLog()
        {
            string param = "";

            // Built from the same dictionary, so the log lists the same columns an update or
            // insert would carry.
            param = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return param;
        }
        #endregion


    }
}
