/*
 * Holds one BVKTAKBISBILGILER row and turns only the columns a caller has explicitly recorded into
 * insert, update or log text. Each property setter stores its value and leaves its column name in
 * a pending slot. A following SetDegisenler call moves that column name, with the value it is
 * given, into the change dictionary and empties the slot. GetInsert, GetUpdate and GetLog read
 * only that dictionary, so a property set without a matching SetDegisenler call never reaches the
 * SQL. Entries stay in the dictionary until SetDegisenlerBosalt clears them.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Emlak.Lib.CLib
{
    /// <summary>
    /// Row of the BVKTAKBISBILGILER table: one share of a parcel read from the land registry.
    /// Each setter names its column; SetDegisenler records the value, and insert, update and log
    /// text are built from the recorded columns only.
    /// </summary>
    public class BvkTakbisBilgileriCL
    {
        #region FIELD
        private Boolean _kayitVarmi = false;
        private Boolean _kayitEdildimi = false;
        private Boolean _iptalEdildimi = false;
        private String _log = "";
        private String _sonucAciklama = "";
        /// <summary>
        /// Pending column name, written by the most recent setter and consumed by SetDegisenler.
        /// Empty means nothing is pending; a second setter run before SetDegisenler overwrites the
        /// first name, so that column is never recorded.
        /// </summary>
        private String _kolonAdi = "";
        /// <summary>
        /// Target table for every statement; it is set only here and has no setter.
        /// </summary>
        private String _tabloAdi = "BVKTAKBISBILGILER";
        /// <summary>
        /// Maps an upper-case column name to the value passed to SetDegisenler, which may differ
        /// from the field the setter stored. There is at most one entry per column because
        /// SetDegisenler removes an existing key before adding.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// GetUpdate reads this field directly for its Where clause, whether or not ID was ever
        /// recorded in the change dictionary.
        /// </summary>
        private Int64 _id = 0;
        private Int64 _sicilId = 0;
        private Int64 _hisseId = 0;
        private Int32 _malikTip = 0;
        private Int64 _malikID = 0;
        private Int64 _sicilKodu = 0;
        private Int64 _tcKimlikNo = 0;
        private Int64 _vergiNo = 0;
        private String _adi = "";
        private String _soyadi = "";
        private Int64 _tasinmazId = 0;
        private String _il = "";
        private String _ilce = "";
        private String _mahalle = "";
        private Int64 _mahalleId = 0;
        private String _nitelik = "";
        private String _bbNitelik = "";
        private String _mevkii = "";
        private String _pafta = "";
        private Int64 _ada = 0;
        private Int64 _parsel = 0;
        private String _ciltNo = "";
        private String _sayfaNo = "";
        private Decimal _alani = 0;
        private Decimal _pay = 0;
        private Decimal _payda = 0;
        private Decimal _arsaPay = 0;
        private Decimal _arsaPayda = 0;
        private Decimal _arsaAlani = 0;
        private String _blok = "";
        private String _giris = "";
        private String _kat = "";
        private String _no = "";
        private String _bolumDurum = "";
        /// <summary>
        /// Nullable dates start as null until a setter assigns them.
        /// </summary>
        private DateTime? _edinimTarihi;
        private DateTime? _terkinTarihi;
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0;
        #endregion

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// A new object has all three flags false and an empty change dictionary, so the statement
        /// methods see no columns until SetDegisenler records some.
        /// </summary>
        public BvkTakbisBilgileriCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region PROPERTY
        /// <summary>
        /// These three flags are only stored here; within this class, nothing but the constructor
        /// writes them and nothing reads them.
        /// </summary>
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
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Replacing the dictionary changes what every statement method reads. Assigning null makes
        /// SetDegisenler and both SetDegisenlerBosalt overloads throw NullReferenceException.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Like every setter, this only marks "ID" as pending; the Where clause of GetUpdate uses
        /// _id regardless.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        /// <summary>
        /// The column name differs from the property name: BVKSICILID, not SICILID.
        /// </summary>
        public Int64 SicilId
        {
            get { return _sicilId; }
            set
            {
                _sicilId = value;
                _kolonAdi = "BVKSICILID";
            }
        }
        public Int64 HisseId
        {
            get { return _hisseId; }
            set
            {
                _hisseId = value;
                _kolonAdi = "HISSEID";
            }
        }
        public Int32 MalikTip
        {
            get { return _malikTip; }
            set
            {
                _malikTip = value;
                _kolonAdi = "MALIKTIP";
            }
        }
        public Int64 MalikID
        {
            get { return _malikID; }
            set
            {
                _malikID = value;
                _kolonAdi = "MALIKID";
            }
        }
        public Int64 SicilKodu
        {
            get { return _sicilKodu; }
            set
            {
                _sicilKodu = value;
                _kolonAdi = "SICILKODU";
            }
        }
        public Int64 TcKimlikNo
        {
            get { return _tcKimlikNo; }
            set
            {
                _tcKimlikNo = value;
                _kolonAdi = "TCKIMLIKNO";
            }
        }
        public Int64 VergiNo
        {
            get { return _vergiNo; }
            set
            {
                _vergiNo = value;
                _kolonAdi = "VERGINO";
            }
        }
        public String Adi
        {
            get { return _adi; }
            set
            {
                _adi = value;
                _kolonAdi = "ADI";
            }
        }
        public String Soyadi
        {
            get { return _soyadi; }
            set
            {
                _soyadi = value;
                _kolonAdi = "SOYADI";
            }
        }
        public Int64 TasinmazId
        {
            get { return _tasinmazId; }
            set
            {
                _tasinmazId = value;
                _kolonAdi = "TASINMAZID";
            }
        }
        public String Il
        {
            get { return _il; }
            set
            {
                _il = value;
                _kolonAdi = "IL";
            }
        }
        public String Ilce
        {
            get { return _ilce; }
            set
            {
                _ilce = value;
                _kolonAdi = "ILCE";
            }
        }
        public String Mahalle
        {
            get { return _mahalle; }
            set
            {
                _mahalle = value;
                _kolonAdi = "MAHALLE";
            }
        }
        public Int64 MahalleId
        {
            get { return _mahalleId; }
            set
            {
                _mahalleId = value;
                _kolonAdi = "MAHALLEID";
            }
        }
        public String Nitelik
        {
            get { return _nitelik; }
            set
            {
                _nitelik = value;
                _kolonAdi = "NITELIK";
            }
        }
        public String BBNitelik
        {
            get { return _bbNitelik; }
            set
            {
                _bbNitelik = value;
                _kolonAdi = "BBNITELIK";
            }
        }
        public String Mevkii
        {
            get { return _mevkii; }
            set
            {
                _mevkii = value;
                _kolonAdi = "MEVKII";
            }
        }
        public String Pafta
        {
            get { return _pafta; }
            set
            {
                _pafta = value;
                _kolonAdi = "PAFTA";
            }
        }
        public Int64 Ada
        {
            get { return _ada; }
            set
            {
                _ada = value;
                _kolonAdi = "ADA";
            }
        }
        public Int64 Parsel
        {
            get { return _parsel; }
            set
            {
                _parsel = value;
                _kolonAdi = "PARSEL";
            }
        }
        public String CiltNo
        {
            get { return _ciltNo; }
            set
            {
                _ciltNo = value;
                _kolonAdi = "CILTNO";
            }
        }
        public String SayfaNo
        {
            get { return _sayfaNo; }
            set
            {
                _sayfaNo = value;
                _kolonAdi = "SAYFANO";
            }
        }
        /// <summary>
        /// The column is ALAN, not ALANI, so callers that use SetDegisenlerBosalt(String) must pass
        /// "ALAN".
        /// </summary>
        public Decimal Alani
        {
            get { return _alani; }
            set
            {
                _alani = value;
                _kolonAdi = "ALAN";
            }
        }
        public Decimal Pay
        {
            get { return _pay; }
            set
            {
                _pay = value;
                _kolonAdi = "PAY";
            }
        }
        public Decimal Payda
        {
            get { return _payda; }
            set
            {
                _payda = value;
                _kolonAdi = "PAYDA";
            }
        }
        public Decimal ArsaPay
        {
            get { return _arsaPay; }
            set
            {
                _arsaPay = value;
                _kolonAdi = "ARSAPAY";
            }
        }
        public Decimal ArsaPayda
        {
            get { return _arsaPayda; }
            set
            {
                _arsaPayda = value;
                _kolonAdi = "ARSAPAYDA";
            }
        }
        public Decimal ArsaAlani
        {
            get { return _arsaAlani; }
            set
            {
                _arsaAlani = value;
                _kolonAdi = "ARSAALANI";
            }
        }
        public String Blok
        {
            get { return _blok; }
            set
            {
                _blok = value;
                _kolonAdi = "BLOK";
            }
        }
        public String Giris
        {
            get { return _giris; }
            set
            {
                _giris = value;
                _kolonAdi = "GIRIS";
            }
        }
        public String Kat
        {
            get { return _kat; }
            set
            {
                _kat = value;
                _kolonAdi = "KAT";
            }
        }
        public String No
        {
            get { return _no; }
            set
            {
                _no = value;
                _kolonAdi = "NO";
            }
        }
        /// <summary>
        /// The column is BOLUMDURUMU, which is longer than the property name.
        /// </summary>
        public String BolumDurum
        {
            get { return _bolumDurum; }
            set
            {
                _bolumDurum = value;
                _kolonAdi = "BOLUMDURUMU";
            }
        }
        /// <summary>
        /// A null date can be recorded; SetDegisenler stores null as the value just like any other
        /// object.
        /// </summary>
        public DateTime? EdinimTarihi
        {
            get { return _edinimTarihi; }
            set
            {
                _edinimTarihi = value;
                _kolonAdi = "EDINIMTARIHI";
            }
        }
        public DateTime? TerkinTarihi
        {
            get { return _terkinTarihi; }
            set
            {
                _terkinTarihi = value;
                _kolonAdi = "TERKINTARIHI";
            }
        }
        public String LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public Int64 SonKayitKullaniciId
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
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        #endregion

        #region METHOD
        public void SetDegisenlerBosalt()
        {
            // Callers must clear between rows; otherwise columns recorded for the previous row are
            // carried into the next statement.
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the field, so the pending column left by a setter survives this
        /// call. A recorded column keeps its key with a null value, so it still appears in
        /// statements. An unrecorded column is not added, and a null argument throws
        /// NullReferenceException at ToUpper. Example: with "ADA" mapped to 120, passing "ada"
        /// leaves "ADA" mapped to null.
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
        /// Must be called right after a setter. For example, Ada = 120 leaves "ADA" pending, and
        /// SetDegisenler(120) records "ADA" as 120 and clears the slot; a later Parsel = 5 followed
        /// by SetDegisenler(5) adds "PARSEL" as a second entry.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            // The field is initialised to "" and setters assign only literals, so it is never null
            // here; upper-casing an empty name leaves it empty.
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a column be recorded again with a newer value; a plain Add on an
            // existing key would throw ArgumentException.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no pending column, for example after a second SetDegisenler call with no setter
            // in between, the old entry removal is skipped as well and param is silently dropped.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Emptying the slot means a repeated call without a setter records nothing instead of
            // overwriting the same column again.
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds the update from the recorded columns and does not clear them, so calling it
        /// twice, or GetInsert afterwards, reuses the same entries.
        /// </summary>
        public String GetUpdate()
        {
            String sSql = "";
            sSql = SqlVtIslem.GetUpdate(_degisenObje);
            // The row is chosen by the _id field passed through ObjeDonustur.KentLong. With _id =
            // 42 the text ends "Where ID = 42", and with the default 0 it targets ID 0.
            sSql = "Update " + _tabloAdi + " SET " + sSql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sSql;
        }

        /// <summary>
        /// The column list comes only from the dictionary, so ID is part of the insert only if Id
        /// was set and then recorded with SetDegisenler.
        /// </summary>
        public String GetInsert()
        {
            String sSql = "";
            sSql = SqlVtIslem.GetInsert(_degisenObje);
            sSql = "Insert INTO " + _tabloAdi + " " + sSql;
            return sSql;
        }

        /// <summary>
        /// Log text comes from the same recorded columns as the statements, so it describes exactly
        /// what GetInsert or GetUpdate would write.
        /// </summary>
        public String GetLog()
        {
            String sLog = SqlVtIslem.GetLog(_degisenObje);
            return sLog;
        }
        #endregion
    }
}
