/*
 * Holds one record's values for the BVKBEYANDETAYKABAHATLER table and tracks which columns
 * changed, so that SQL text is built from those changes alone. Each column setter stores its value
 * and leaves the column's name pending in _kolonAdi. A following SetDegisenler(value) call copies
 * that name and the value into the _degisenObje change set, then clears the pending name.
 * GetInsert, GetUpdate and GetLog pass the change set to BelmeRo.Lib.Vt.SqlVtIslem and return its
 * output, the first two inside statement text. A setter and its SetDegisenler call must run as a
 * pair, because the next setter overwrites the pending name.
 */
using System;
using System.Collections.Generic;
using Kent;
using Kent.Common;

namespace GenThk.Lib.CLib
{

    public class BvkBeyanDetayKabahatlerCL
    {
        #region CLASS DEGISKENLERI
        #region NULLABLE
        private DateTime? _encumenTarihi = null;
        private DateTime? _tutanakTarihi = null;
        private DateTime? _kabahatTarihi = null;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        #endregion

        /// <summary>
        /// These flags, Log and SonucAciklama are carried with the record, but their setters leave
        /// no column name, so they never enter the change set.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private String _log = "";

        /// <summary>
        /// Holds the column name left by the last column setter until SetDegisenler uses it; an
        /// empty string means nothing is pending.
        /// </summary>
        private String _kolonAdi = "";
        private String _sonucAciklama = "";
        /// <summary>
        /// GetInsert and GetUpdate write to this table unless the TabloAdi setter reassigns it.
        /// </summary>
        private String _tabloAdi = "BVKBEYANDETAYKABAHATLER";
        /// <summary>
        /// The change set, keyed by column name. Only SetDegisenler, the two SetDegisenlerBosalt
        /// overloads and the DegisenObje setter alter it.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();

        private Int64 _beyanId = 0;
        private Int64 _kabahatlerMaddesiId = 0;
        private Int64 _encumenNo = 0;
        private String _tutanakNo = "";
        private String _dosyaNo = "";
        private String _defterSayfaNo = "";
        private String _kabahatSaatDakika = "";
        private String _deliller = "";
        private String _adres = "";
        private decimal _matrah = 0;
        private int _taksitSayisi = 0;
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private Int64 _linkId = 0;
        /// <summary>
        /// Created at construction, so KabahatMaddesi is not null unless a caller sets it to null.
        /// It has no column name and is never placed in the change set.
        /// </summary>
        private SabitTanitimlar.Lib.CLib.SbtKabahatMaddesiCL _kabahatMaddesi = new SabitTanitimlar.Lib.CLib.SbtKabahatMaddesiCL();
        #endregion

        #region SINIF YAPICISI 
        public BvkBeyanDetayKabahatlerCL()
        {
            this._kayitVarmi = false;
            this.SetDegisenlerBosalt();
        }
        #endregion

        #region get set
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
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
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// Assigning a dictionary makes every later SetDegisenler and Get call use the caller's own
        /// instance, because the reference is shared, not copied.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        public SabitTanitimlar.Lib.CLib.SbtKabahatMaddesiCL KabahatMaddesi
        {
            get { return _kabahatMaddesi; }
            set { _kabahatMaddesi = value; }
        }

        /// <summary>
        /// Setting the value alone does not mark it as changed. For example, BeyanId = 42 followed
        /// by SetDegisenler(42) stores BVKBEYANID → 42, but a second setter run before that call
        /// would replace the pending name.
        /// </summary>
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }

        public Int64 KabahatlerMaddesiId
        {
            get { return _kabahatlerMaddesiId; }
            // The value is recorded under SBTKABAHATLERMADDESIID, a name that differs from the
            // property name.
            set { _kabahatlerMaddesiId = value; _kolonAdi = "SBTKABAHATLERMADDESIID"; }
        }

        public Int64 EncumenNo
        {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
        }

        /// <summary>
        /// A null date can be recorded by calling SetDegisenler(null), which stores the key with a
        /// null value.
        /// </summary>
        public DateTime? EncumenTarihi
        {
            get { return _encumenTarihi; }
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIHI"; }
        }

        public String TutanakNo
        {
            get { return _tutanakNo; }
            set { _tutanakNo = value; _kolonAdi = "TUTANAKNO"; }
        }

        public DateTime? TutanakTarihi
        {
            get { return _tutanakTarihi; }
            set { _tutanakTarihi = value; _kolonAdi = "TUTANAKTARIHI"; }
        }

        public String DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
        }

        public String DefterSayfaNo
        {
            get { return _defterSayfaNo; }
            set { _defterSayfaNo = value; _kolonAdi = "DEFTERSAYFANO"; }
        }

        public DateTime? KabahatTarihi
        {
            get { return _kabahatTarihi; }
            set { _kabahatTarihi = value; _kolonAdi = "KABAHATTARIHI"; }
        }

        public String KabahatSaatDakika
        {
            get { return _kabahatSaatDakika; }
            set { _kabahatSaatDakika = value; _kolonAdi = "KABAHATSAATDAKIKA"; }
        }

        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }

        public Int32 TaksitSayisi
        {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }
        }
        
        public String Deliller
        {
            get { return _deliller; }
            set { _deliller = value; _kolonAdi = "DELILLER"; }
        }

        public String Adres
        {
            get { return _adres; }
            set { _adres = value; _kolonAdi = "ADRES"; }
        }

        public String LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }       
        
        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        #endregion
 
        #region SINIF YAPICI METODLARI
        
        public void SetDegisenlerBosalt()
        {
            this._degisenObje.Clear();
        }
        /// <summary>
        /// The parameter hides the _kolonAdi field, so the pending name is left alone. The argument
        /// is upper-cased, and a null argument throws on ToUpper. An existing entry keeps its key
        /// but gets a null value, and an absent column is not added.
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
        /// Any earlier value under the same key is replaced. Because the pending name is then
        /// cleared, a second call without a new setter adds nothing.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// The SET list covers the whole change set. The WHERE clause reads the _beyanId field
        /// directly, so it applies even when BeyanId was never passed to SetDegisenler.
        /// </summary>
        public String GetUpdate()
        {
            String _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(this._degisenObje);
            _sql = "Update " + this._tabloAdi + " SET " + _sql + " Where BVKBEYANID = " + ObjeDonustur.KentLong(this._beyanId).ToString();
            return _sql;
        }
        /// <summary>
        /// The helper's text follows the table name and a space, and the statement carries only the
        /// columns in the change set.
        /// </summary>
        public String GetInsert()
        {
            String _sql = "";
            _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(this._degisenObje);
            _sql = "Insert INTO " + this._tabloAdi + " " + _sql;
            return _sql;
        }
        /// <summary>
        /// Returns the helper's text for the current change set; this class adds nothing to it.
        /// </summary>
        public String GetLog()
        {
            String _sql = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(this._degisenObje);
            return _sql;
        }
        #endregion
    }
}
