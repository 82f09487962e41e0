/*
 * Holds one EBYSBELGEDIL row in memory and turns the columns a caller marks as changed into
 * update, insert and log text. Each column setter only stores the value and leaves the column name
 * in _kolonAdi. A following SetDegisenler(value) call moves that name and the given value into the
 * _degisenObje dictionary, then clears the name. GetUpdate, GetInsert and GetLog all read that one
 * dictionary through the SqlVtIslem helpers, so only columns recorded this way reach the generated
 * text. For each column the order must be: set the property, then call SetDegisenler, and only
 * then build the text.
 */
using System;
using System.Collections.Generic;
using Ebys.Lib.CLib;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// EBYSBELGEDIL tablosu için oluşturulmuştur.
    /// </summary>
    [Serializable]
    public class EbysBelgeDilBean
    {
        /// <summary>
        /// Resets the status flags, SonKodu and the service object and empties the changed-column
        /// dictionary, so a new instance yields no columns until SetDegisenler records one.
        /// </summary>
        public EbysBelgeDilBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
        #region Class Degiskenleri
        // EBYSBELGEDIL Tablo Objeleri
        private Int64 _id = 0;
        private Int64 _kodu = 0;
        private string _adi = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private Int64 _linkId = 0;
        private Boolean _kayitVarmi = false;
        private Boolean _kayitEdildimi = false;
        private Boolean _iptalEdildimi = false;
        private string _sonucAciklama = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        /// <summary>
        /// Column name left by the most recent column setter; SetDegisenler uses it as the
        /// dictionary key and then resets it to an empty string.
        /// </summary>
        private string _kolonAdi = "";
        private string _siraNo = "";
        /// <summary>
        /// Changed columns keyed by column name; every Get* method reads from here, and a key
        /// occurs at most once because SetDegisenler removes an existing entry before adding.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private Int64 _sonKodu = 0;
        /// <summary>
        /// Exposed read-only through TabloAdi; the SQL text in GetUpdate and GetInsert writes the
        /// table name literally instead of reading this field.
        /// </summary>
        private string _tabloAdi = "EBYSBELGEDIL";
        /// <summary>
        /// DataTable named after the table and exposed through DtEbysBelgeDil; no method in this
        /// class fills it.
        /// </summary>
        private System.Data.DataTable dtEbysBelgeDil = new System.Data.DataTable("EBYSBELGEDIL");
        #endregion

        #region Class Get/Set
        /// <summary>
        ///  EBYSBELGEDIL bilgileri çekildimi?
        /// </summary>
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        /// <summary>
        ///  EBYSBELGEDIL bilgilerinde değişiklik olmuş mu?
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
            // Replacing the dictionary changes what all three Get* methods read from then on,
            // because they use this field directly.
            set { _degisenObje = value; }
        }
        /// <summary>
        /// EBYSBELGEDIL Tablosu Id Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                // Leaving ID as the pending column means a SetDegisenler call right after this
                // puts ID among the changed columns handed to the helpers.
                _id = value;
                _kolonAdi = "ID";
            }
        }
        /// <summary>
        /// EBYSBELGEDIL Tablosu Kodu Kolonu için kullanılmaktadır.
        /// </summary>
        public Int64 Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value;
                // Each tracked column follows this pattern; setting a second column before calling
                // SetDegisenler overwrites the first name, so only the second column gets
                // recorded.
                _kolonAdi = "KODU";
            }
        }
        /// <summary>
        /// EBYSBELGEDIL Tablosu Adi Kolonu için kullanılmaktadır.
        /// </summary>
        public string Adi
        {
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }
        /// <summary>
        /// EBYSBELGEDIL Tablosu IlkKayitKullaniciId Kolonu için kullanılmaktadır.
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
        /// EBYSBELGEDIL Tablosu SonKayitKullaniciId Kolonu için kullanılmaktadır.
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
        /// EBYSBELGEDIL Tablosu IlkKayitTarihi Kolonu için kullanılmaktadır.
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
        /// EBYSBELGEDIL Tablosu SonKayitTarihi Kolonu için kullanılmaktadır.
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
        /// EBYSBELGEDIL Tablosu LinkId Kolonu için kullanılmaktadır.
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
        /// EBYSBELGEDIL Tablosu IptalEdildimi Kolonu için kullanılmaktadır.
        /// </summary>
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            // IptalEdildimi, SiraNo and SonucAciklama never touch _kolonAdi, so a SetDegisenler
            // call right after them records whichever column was set before, or nothing.
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// EBYSBELGEDIL Tablosu SiraNo Kolonu için kullanılmaktadır.
        /// </summary>
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }
        /// <summary>
        /// EBYSBELGEDIL Tablosu SonucAciklama Kolonu için kullanılmaktadır.
        /// </summary>
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// EBYSBELGEDIL Tablo İçeriği
        /// </summary>
        public System.Data.DataTable DtEbysBelgeDil
        {
            get { return dtEbysBelgeDil; }
            set { dtEbysBelgeDil = value; }
        }
        #endregion

        #region Update, Insert ve Log Fonksiyonları
        /// <summary>
        /// Değişen objeleri boşaltır.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // After this, GetUpdate, GetInsert and GetLog all receive an empty dictionary until
            // SetDegisenler records a column again.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Verilen degerle ilgili alanı değişenlerden çıkarır.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the _kolonAdi field, so only the local copy is upper-cased and
            // the pending column name is untouched; a null argument throws NullReferenceException
            // here.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // The column is not dropped: its entry stays with a null value and is still passed
                // to the helpers, while a name never recorded is ignored. Example: with ADI mapped
                // to "x", SetDegisenlerBosalt("adi") leaves ADI mapped to null.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Class da yeni set edilen alanların kullanılması dolayısıyla ekendi.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // The key is used exactly as the setter stored it, and the setters store upper-case
            // names, so a repeated column replaces its earlier value. Example: Adi = "a",
            // SetDegisenler("a"), Adi = "b", SetDegisenler("b") leaves one ADI entry holding "b".
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no setter called since the last SetDegisenler the name is empty and nothing is
            // added, so such a call leaves the dictionary unchanged.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name means one setter call is recorded at most once.
            _kolonAdi = "";
        }
        /// <summary>
        /// Tablodaki değişikliklere göre update değişkeni yaratır.
        /// </summary>
        public string GetUpdate()
        {
            string param = "";

            // Only the changed-column dictionary goes to the helper; the row key is appended
            // separately on the next line.
            param = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The WHERE clause always uses the current _id passed through KentLong, whether or not
            // ID was recorded as changed; until Id is set, _id holds 0.
            param = "Update EBYSBELGEDIL SET " + param + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return param;
        }
        /// <summary>
        /// Tablodaki değişikliklere göre insert sorgusu yaratır.
        /// </summary>
        public string GetInsert()
        {
            string param = "";
            // The helper's result is placed right after the table name and a space, with nothing
            // added in between.
            param = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            param = "Insert INTO EBYSBELGEDIL " + param;

            return param;
        }
        /// <summary>
        /// Degisen objelere göre log stringi yaratılır.
        /// </summary>
        public string GetLog()
        {
            string param = "";

            // Log text is built from the same dictionary, so it covers exactly the columns that
            // GetUpdate or GetInsert would send.
            param = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return param;
        }
        #endregion


    }

}
