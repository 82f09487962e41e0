/*
 * Holds one row of the SBTGENELPARAMETRE table as properties and builds SQL text from only the
 * columns a caller has marked as changed. Each property setter stores its value and also parks its
 * column name in _kolonAdi. A following SetDegisenler(value) call moves that name and value into
 * the _degisenObje dictionary and clears the parked name. GetUpdate, GetInsert and GetLog hand
 * that dictionary to SqlVtIslem and wrap the returned text with the table name. The required order
 * is therefore: setter, then SetDegisenler, then a Get method.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using BelmeRo.Lib.Vt;
using Kent.Common;
namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// Tablo Adi : SBTGENELPARAMETRE
    /// </summary>
    [Serializable]
    public class SbtGenelParametreCL
    {

        /// <summary>
        /// Status flags and log text are stored here and given back through the properties below.
        /// No method in this class reads them or changes them after construction.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        /// <summary>
        /// The flags already start false from their initializers, and the dictionary starts empty.
        /// For a new object these resets change nothing, and the object starts with no recorded
        /// changes.
        /// </summary>
        public SbtGenelParametreCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region Sistem Özellikleri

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
        public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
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
        #endregion

        #region Table Propertyleri
        /// <summary>
        /// The setter stores the caller's array reference itself. Later changes the caller makes to
        /// that array therefore also show through KurumAmblemi.
        /// </summary>
        private Byte[] _kurumAmblemi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        /// <summary>
        /// Holds the column name of the last property set that has not yet been recorded. It holds
        /// only one name: setting two properties before a single SetDegisenler call keeps just the
        /// second name. SetDegisenler resets it to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTGENELPARAMETRE";
        /// <summary>
        /// Maps each changed column, keyed by upper-case column name, to the value passed to
        /// SetDegisenler. GetUpdate, GetInsert and GetLog read only this dictionary. A property set
        /// without a following SetDegisenler never reaches their output.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }
        /// <summary>
        /// Replacing the dictionary makes every later SetDegisenler and Get call work on the new
        /// instance. Nothing here checks the new instance for null.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        private long _id = 0;
        public long Id
        {
            get { return _id; }
            set
            {
                // Setting Id also parks ID as the pending column. A SetDegisenler call right after
                // it records ID as a changed column. GetUpdate builds its WHERE part from _id
                // whether or not ID was recorded.
                _id = value;
                _kolonAdi = "ID";
            }
        }
        private string _kurumAdi = "";
        public string KurumAdi
        {
            get { return _kurumAdi; }
            set
            {
                _kurumAdi = value;
                _kolonAdi = "KURUMADI";
            }
        }
        private long _sbtIlId = 0;
        public long SbtIlId
        {
            get { return _sbtIlId; }
            set
            {
                _sbtIlId = value;
                // Column names differ from property names here: SbtIlId writes KURUMIL and
                // SbtIlceId writes KURUMILCE. The dictionary keys use these column names, not the
                // property names.
                _kolonAdi = "KURUMIL";
            }
        }
        private long _sbtIlceId = 0;
        public long SbtIlceId
        {
            get { return _sbtIlceId; }
            set
            {
                _sbtIlceId = value;
                _kolonAdi = "KURUMILCE";
            }
        }
        private string _telefon1 = "";
        public string Telefon1
        {
            get { return _telefon1; }
            set
            {
                _telefon1 = value;
                // Telefon1, Telefon2, Faxs and Adres all write KURUM-prefixed column names. The
                // keys recorded for them therefore differ from the property names.
                _kolonAdi = "KURUMTEL1";
            }
        }
        private string _telefon2 = "";
        public string Telefon2
        {
            get { return _telefon2; }
            set
            {
                _telefon2 = value;
                _kolonAdi = "KURUMTEL2";
            }
        }
        private string _faxs = "";
        public string Faxs
        {
            get { return _faxs; }
            set
            {
                _faxs = value;
                _kolonAdi = "KURUMFAXS";
            }
        }
        private string _adres = "";
        public string Adres
        {
            get { return _adres; }
            set
            {
                _adres = value;
                _kolonAdi = "KURUMADRES";
            }
        }
        public Byte[] KurumAmblemi
        {
            get { return _kurumAmblemi; }
            set
            {
                _kurumAmblemi = value;
                _kolonAdi = "KURUMAMBLEMI";
            }
        }
        private string _logIslemNo = "";
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        private long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        private long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        private long _linkId = 0;
        public long LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }

        #endregion

        #region SetDegisenler
        public void SetDegisenlerBosalt()
        {
            // Drops every recorded change. From then on the Get methods see no changed columns
            // until SetDegisenler is called again.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Verilen kolon degisenler dictionary dizisinde varsa degeri null yapilir.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the _kolonAdi field, so the pending column name is not touched.
            // ToUpper follows the current culture and throws on a null argument. Pass names in
            // upper case, as the setters write them, so the lookup matches the stored keys.
            _kolonAdi = _kolonAdi.ToUpper();
            // A column that was never recorded is not added. A recorded one keeps its key with a
            // null value, so it stays in the dictionary the Get methods pass on.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// SetDegisenler Fonksiyonu Tek bir Parameter icin
        /// Guncelleme yapilmak istene bir parametre yolandiginda bu parametre,
        /// Objenin referansindaki degisenler dictionary dizisine ekleniyor.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Example: after KurumAdi = "X", calling SetDegisenler("X") stores KURUMADI -> "X" and
            // empties the pending name. The stored value is param, not the field, so passing
            // another value makes the output differ from the property.
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a column be recorded again with its newest value. Calling Add
            // alone would throw on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // If no setter ran since the last call, the name is empty and param is dropped without
            // any error.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Emptying the name means each setter call allows exactly one recording.
            _kolonAdi = "";
        }
        #endregion

        #region Methodlar
        /// <summary>
        /// _degisenObje deki degisiklikler icin Update Sql hazırlar.
        /// </summary>
        public string GetUpdate()
        {
            string _retSql = "";
            // SqlVtIslem.GetUpdate turns the changed columns into the text placed after SET. The
            // result reads "Update SBTGENELPARAMETRE SET <that text> Where ID =
            // <ObjeDonustur.KentLong of _id>". Id must therefore hold the target row's key before
            // this call.
            _retSql = SqlVtIslem.GetUpdate(_degisenObje);
            _retSql = "Update " + this.TabloAdi + " SET " + _retSql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _retSql;
        }
        /// <summary>
        /// _degisenObje deki degisiklikler icin Insert Sql hazırlar.
        /// </summary>
        public string GetInsert()
        {
            string _retSql = "";

            // The text from SqlVtIslem.GetInsert follows the table name and covers only the
            // recorded columns. Id is part of it only when it was recorded through SetDegisenler.
            _retSql = SqlVtIslem.GetInsert(_degisenObje);
            _retSql = "Insert INTO " + this.TabloAdi + " " + _retSql;
            return _retSql;
        }
        /// <summary>
        /// Loglarını Bulunduran String
        /// </summary>
        public string GetLog()
        {
            string _retSqlLOG = "";

            // Built from the same dictionary as the SQL, so it covers only the recorded columns.
            // It neither reads nor writes the Log property.
            _retSqlLOG = SqlVtIslem.GetLog(_degisenObje);
            return _retSqlLOG;
        }
        #endregion



    }
}
