using System;
using System.Collections.Generic;
using System.Linq;
using Kent;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>Ruhsat Tur</summary>
    /// <remarks>
    /// Bu sınıf RHTUR isimli tablonun sınıfıdır. Bu tablonun kullanım amacı, Ruhsat başvurumlarındar faaliyet türlerinin belirlenmesine yarar.
    /// </remarks>
    [Serializable()]
    public class TntRhTurCL
    {
        /// <summary>
        /// The two date fields are nullable, so an unset date stays null and is not a default
        /// DateTime.
        /// </summary>
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        /// <summary>C# kayıt kaydet metodu kayıt edilip edilmediği</summary>
        private Boolean _kayitVarmi = false;
        /// <summary>C# kayıt kaydet metodu kayıt edilip edilmediği</summary>
        private Boolean _kayitEdildimi = false;
        /// <summary>C# kayıt kaydet metodu kayıt edilip edilmediği</summary>
        private Boolean _iptalEdildimi = false;
        /// <summary>Log Yazı Metni</summary>
        private String _log = "";
        /// <summary>Sonuç Açıklaması</summary>
        private String _sonucAciklama = "";
        /// <summary>Hangi Kolonun Güncellendiği</summary>
        private String _kolonAdi = "";
        /// <summary>Bu sınıfın hangi tablo'sunu manipüle ettiği</summary>
        private String _tabloAdi = "RHTUR";
        /// <summary>Bu sınıfın insert veya update işlemleri sırasın Hangi Kolonlarının değiştirildiği üzerine bilgi</summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<string, object>();

        /// <summary>ID - [decimal](38,0)</summary>
        private Int64 _id = 0;
        /// <summary>KODU - [decimal](38,0)</summary>
        private Int64 _kodu = 0;
        /// <summary>DETAYGOSTER - [decimal](38,0)</summary>
        private Int64 _DetayGoster = 0;
        /// <summary>TUR - [decimal](38,0)</summary>
        private Int64 _turu = 0;
        /// <summary>ADI - [nvarchar](255)</summary>
        private String _adi = "";
        /// <summary>ILKKAYITKULLANICIID - [decimal](38,0)</summary>
        private Int64 _ilkKayitKullaniciId = 0;
        /// <summary>SONKAYITKULLANICIID - [decimal](38,0)</summary>
        private Int64 _sonKayitKullaniciId = 0;
        /// <summary>LINKID - [decimal](38,0)</summary>
        private Int64 _linkId = 0;

        /// <summary>Sınıf Kurucusu</summary>
        public TntRhTurCL()
        {
            // These flags start false and nothing in this class changes them; callers set them
            // after a save or a cancel.
            this._kayitVarmi = false;
            this._kayitEdildimi = false;
            this._iptalEdildimi = false;
            // The change list starts empty, so a new object has no columns for an insert, update
            // or log until SetDegisenler is called.
            SetDegisenlerBosalt();
        }

        /// <summary>Read/Write - C# kayıt kaydet metodu kayıt edilip edilmediği</summary>
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        /// <summary>Read/Write - C# kayıt kaydet metodu kayıt edilip edilmediği</summary>
        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        /// <summary>Read/Write - C# kayıt kaydet metodu kayıt edilip edilmediği</summary>
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        /// <summary>Read/Write - Sonuç Açıklaması</summary>
        public String SonucAciklama
        {
            get { return _sonucAciklama;}
            set { _sonucAciklama = value; }
        }
        /// <summary>Read/Write - Log Yazı Metni</summary>
        public String Log
        {
            get { return _log;}
            set { _log = value; }
        }
        /// <summary>Read - Bu sınıfın hangi tablo'sunu manipüle ettiği</summary>
        public String TabloAdi
        {
            // This is read-only because it is the table name put into every Update and Insert
            // statement below.
            get { return _tabloAdi; }
        }
        /// <summary>Read/Write - Bu sınıfın insert veya update işlemleri sırasın Hangi Kolonlarının değiştirildiği üzerine bilgi</summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje;}
            // Replacing the dictionary also replaces the change list that GetUpdate, GetInsert and
            // GetLog read.
            set { _degisenObje = value; }
        }

        /// <summary>Read/Write - (ID - [decimal](38,0)) </summary>
        public Int64 Id
        {
            get { return _id; }
            // Each column setter stores only its value and its column name; the column is listed
            // as changed only when SetDegisenler is called next.
            set { this._id = value; _kolonAdi = "ID"; }
        }
        /// <summary>Read/Write - (KODU - [decimal](38,0)) </summary>
        public Int64 Kodu
        {
            get { return _kodu; }
            set { this._kodu = value; _kolonAdi = "KODU"; }
        }
        /// <summary>Read/Write - (TUR - [decimal](38,0)) </summary>
        public Int64 Turu
        {
            get { return _turu; }
            set { this._turu = value; _kolonAdi = "TUR"; }
        }
        /// <summary>Read/Write - (DETAYGOSTER - [decimal](38,0)) </summary>
        public Int64 DetayGoster
        {
            get { return _DetayGoster; }
            // The private field name differs in case from the others, but the recorded column name
            // is still DETAYGOSTER.
            set { this._DetayGoster = value; _kolonAdi = "DETAYGOSTER"; }
        }
        /// <summary>Read/Write - (ADI - [nvarchar](255)) </summary>
        public String Adi
        {
            get { return _adi; }
            // Setting two properties before one SetDegisenler call keeps only the last column
            // name.
            set { this._adi = value; _kolonAdi = "ADI"; }
        }
        /// <summary>Read/Write - (ILKKAYITKULLANICIID - [decimal](38,0)) </summary>
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { this._ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        /// <summary>Read/Write - (SONKAYITKULLANICIID - [decimal](38,0)) </summary>
        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { this._sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        /// <summary>Read/Write - (ILKKAYITTARIHI - [datetime](23,3)) </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { this._ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        /// <summary>Read/Write - (SONKAYITTARIHI - [datetime](23,3)) </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { this._sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        /// <summary>Read/Write - (LINKID - [decimal](38,0)) </summary>
        public Int64 LinkId
        {
            get { return _linkId; }
            set { this._linkId = value; _kolonAdi = "LINKID"; }
        }
        /// <summary>
        /// Bu sınıfın <text>Degisenler</text> bilgilerini boşaltır.
        /// butun nesneleri null yapar. 
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Clear must come between saves, or columns recorded for one statement are carried
            // into the next.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Bu sınfın <text>parametre olarak gönderilen kolonun Değiştiği</text> bilgisini değiştirir.
        /// (Eklerse veri tabanına ekler,güncellerse günceller). 
        /// </summary>
        /// <remarks>
        /// <text>_kolonAdi</text>Hangi kolonu değiştirmek isteniyor başında ALANADI alanD parametre olarak gönderer iseniz bunu algılıyor ve değişen alanların içine eklemiyor ösa 
        /// </remarks>
        /// <example> 
        /// Bu sınıfın güncelle veya insert metodları esnasında parametrik olarak UPDATE yada INSERT sorgusunlarının değerleri girilmesini sağlar.
        /// <code>SetDegisenlerBosalt(_kolonAdi);</code>
        /// </example>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            // Column keys are stored in upper case by the setters, so the name is upper-cased
            // before the lookup.
            _kolonAdi = _kolonAdi.ToUpper();
            // A column not yet recorded is left out, so this never adds a new column.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Remove then Add keeps the column in the list with a null value instead of its
                // old value.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Bu sınfın <text>parametre olarak gönderilen kolonun Değiştiği</text> bilgisini güncelleştirir.
        /// (Eklerse veri tabanına ekler,güncellerse günceller). 
        /// </summary>
        /// <remarks>
        /// <text>_kolonAdi</text>Hangi kolonu değiştiriyorsunuz başında ALANADI alanD parametre olarak gönderer iseniz bunu algılıyor ve değişen alanların içine eklemiyor ösa 
        /// </remarks>
        /// <example> 
        /// Bu sınıfın güncelle veya insert metodları esnasında parametrik olarak UPDATE yada INSERT sorgusunlarının değerleri girilmesini sağlar.
        /// <code>SetDegisenler(object param);</code>
        /// </example>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column be recorded again without Add throwing on a duplicate
            // key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no setter since the last call, the column name is empty and nothing is added;
            // the name is cleared afterwards, so each setter call feeds one SetDegisenler call.
            if(this._kolonAdi.Length>0) _degisenObje.Add(_kolonAdi, param); this._kolonAdi ="";
        }
        /// <summary>
        ///Bu sınıfın update işlemeini yapan modülü. 
        /// </summary>
        /// <example> 
        /// Bu sınıfın değerleri UPDATE yapılırken parametreleri gerekir
        /// <code>sb.Append(SecInfo.IsletmeBilgisi.GetUpdate());</code>
        /// </example>
        public String GetUpdate()
        {
            String subQuery = "";
            // Only columns in the change list go into the SET part; unchanged properties are not
            // written.
            subQuery = SqlVtIslem.GetUpdate(_degisenObje);
            // The row is picked by the current Id, so Id must hold the stored record's key.
            // Example: Id 7 gives "... Where ID = 7".
            subQuery = "Update " + this._tabloAdi + " SET " + subQuery + " Where ID = " +  ObjeDonustur.KentLong(_id).ToString();
            return subQuery;
        }
        /// <summary>
        ///Bu sınıfın insert işlemeini yapan modülü. 
        /// </summary>
        /// <example> 
        /// Bu sınıfın değerleri INSERT yapılırken parametreleri gerekir
        /// <code>sb.Append(SecInfo.IsletmeBilgisi.GetInsert());</code>
        /// </example>
        public String GetInsert()
        {
            String subQuery = "";
            // Only recorded columns are inserted; any column never passed to SetDegisenler is not
            // in the statement.
            subQuery = SqlVtIslem.GetInsert(_degisenObje);
            subQuery = "Insert INTO " + this._tabloAdi + " " + subQuery;
            return subQuery;
        }
        /// <summary>
        ///Bu sınıfın değişen değerlerini LOG basmak için gererkli 
        ///</summary>
        ///<example>
        /// Bu sınıfın değerleri Loglanmada gerekir
        /// <code>SecInfo.Logla(this.IsletmeBilgisi.GetLog())</code>
        /// </example>
        public String GetLog()
        {
            String subQuery = "";
            // The log text is built from the same change list, so it should be read before
            // SetDegisenlerBosalt clears it.
            subQuery = SqlVtIslem.GetLog(_degisenObje);
            return subQuery;
        }
    }
}
