/*
 * Holds one RHBASVURU row in typed fields and builds INSERT, UPDATE and log text from the columns
 * recorded as changed. Each column setter stores its value and leaves the column name pending in
 * _kolonAdi. A following SetDegisenler(value) call files that name and value in the change
 * dictionary and clears the pending name. GetInsert, GetUpdate and GetLog read only that
 * dictionary, and the linked records and document list never enter it.
 */
using System;
using System.Data;

namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>
    /// Binary serialization of this class carries every field, including the change dictionary and
    /// any column name still pending.
    /// </summary>
    [System.Serializable()]
    public class RhBasvuruCL
    {
        #region Tanimlamalar

        #region Nitekliler
        /// <summary>
        /// Change list keyed by column name and filled through SetDegisenler, so it alone decides
        /// which columns reach the generated SQL; the default comparer is case-sensitive, so keys
        /// must match the upper-case names used by the setters.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        /// <summary>
        /// These status flags and texts are only stored and exposed through properties; no method
        /// here reads them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column name written by the last column setter and consumed by SetDegisenler;
        /// empty means nothing is pending. It holds one name, so setting Adi and then Alani before
        /// a single SetDegisenler call records only ALANI.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "RHBASVURU";
        #endregion

        #region Objeler
        /// <summary>
        /// Null until BagimsizBolumBilgisi is assigned, while sicilBilgisi below starts with a
        /// fresh instance.
        /// </summary>
        private Numarataj.Lib.CLib.NumBagimsizBolumCL bagimsizBolumBilgisi;
        private BireyKurum.Lib.CLib.BvkSicilCL sicilBilgisi = new BireyKurum.Lib.CLib.BvkSicilCL();
        /// <summary>
        /// Starts as an empty table named BELGE with no columns defined here, so callers must add
        /// the schema before adding rows.
        /// </summary>
        private System.Data.DataTable _alinanBelgeListesi = new System.Data.DataTable("BELGE");
        #endregion

        #region Ostennek Cl Type
        /// <summary>
        /// Backing fields for the table columns, starting at zero, empty string or null; each is
        /// paired with a setter that names its column.
        /// </summary>
        private long _id = 0;
        private long _yili = 0;
        private long _kodu = 0;
        private long _tur = 0;
        private System.Nullable<System.DateTime> _verilisTarihi;
        private string _adi = "";
        private long _bvkSicilId = 0;
        private string _isyeriSahibininAdresi = "";
        private string _isyeriYetkilisi = "";
        private long _numMahalleID = 0;
        private long _numCsbmID = 0;
        private long _numBinaID = 0;
        private long _numBagimsizBolumID = 0;
        private string _isyeriAdresi = "";
        private decimal _alani = 0;
        private string _parsel = "";
        private string _ada = "";
        private string _pafta = "";
        private string _blok = "";
        private string _evTelefonu = "";
        private string _isTelefonu = "";
        private string _faxs = "";
        private string _ePosta = "";
        private string _gsmTelefon = "";
        private string _webAdresi = "";
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion
        #endregion

        #region Constructor
        public RhBasvuruCL()
        {
            // The flags already default to false and the dictionary is created empty, so a new
            // instance has no pending column and no recorded changes.
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Metotlard
        //Temel
        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public string Log { get => _log; set => _log = value; }
        public string TabloAdi { get => _tabloAdi; }
        /// <summary>
        /// Replacing the dictionary makes every later recording and SQL-building call use the new
        /// instance; assigning null makes SetDegisenler and both SetDegisenlerBosalt overloads
        /// throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        #region Ostenmelik
        //Entegrasyon ile set edilen değerler
        public long Id
        {
            get => _id;
            set
            {
                _id = value;
                // Setting Id also leaves ID pending, so a following SetDegisenler call puts ID
                // among the recorded columns; GetUpdate reads _id directly for its WHERE filter
                // whether or not it was recorded.
                this._kolonAdi = "ID";
            }
        }
        public long Kodu
        {
            get => _kodu;
            set
            {
                _kodu = value;
                this._kolonAdi = "KODU";
            }
        }
        public long Yili
        {
            get => _yili;
            set
            {
                _yili = value;
                this._kolonAdi = "YILI";
            }
        }
        public long Tur
        {
            get => _tur;
            set
            {
                _tur = value;
                this._kolonAdi = "TUR";
            }
        }
        public DateTime? VerilisTarihi
        {
            get => _verilisTarihi;
            set
            {
                _verilisTarihi = value;
                this._kolonAdi = "VERILISTARIH";
            }
        }
        public string Adi
        {
            get => _adi;
            set
            {
                _adi = value;
                this._kolonAdi = "ADI";
            }
        }
        public long BvkSicilId
        {
            get => _bvkSicilId;
            set
            {
                _bvkSicilId = value;
                this._kolonAdi = "BVKSICILID";
            }
        }
        public string IsyeriSahibininAdresi
        {
            get => _isyeriSahibininAdresi;
            set
            {
                _isyeriSahibininAdresi = value;
                this._kolonAdi = "ISYERISAHIPADRES";
            }
        }
        public string BasvuruYetkilisi
        {
            get => _isyeriYetkilisi;
            set
            {
                // Backed by _isyeriYetkilisi but recorded as BASVURUYETKILISI: the dictionary key
                // is the string given in the setter, not the property or field name.
                _isyeriYetkilisi = value;
                this._kolonAdi = "BASVURUYETKILISI";
            }
        }
        public long NumMahalleId
        {
            get => _numMahalleID;
            set
            {
                _numMahalleID = value;
                // Recorded as MAHALEID, which is the exact column text the generated SQL will
                // contain.
                this._kolonAdi = "MAHALEID";
            }
        }
        public long NumCsbmId
        {
            get => _numCsbmID;
            set
            {
                _numCsbmID = value;
                this._kolonAdi = "CSBMID";
            }
        }
        public long NumBinaId
        {
            get => _numBinaID;
            set
            {
                _numBinaID = value;
                this._kolonAdi = "BINAID";
            }
        }
        public long NumBagimsizBolumId
        {
            get => _numBagimsizBolumID;
            set
            {
                _numBagimsizBolumID = value;
                this._kolonAdi = "BAGIMSIZBOLUMID";
            }
        }
        public decimal Alani
        {
            get => _alani;
            set
            {
                _alani = value;
                this._kolonAdi = "ALANI";
            }
        }
        public string Parsel
        {
            get => _parsel;
            set
            {
                _parsel = value;
                this._kolonAdi = "PARSEL";
            }
        }
        public string Ada
        {
            get => _ada;
            set
            {
                _ada = value;
                this._kolonAdi = "ADA";
            }
        }
        public string Pafta
        {
            get => _pafta;
            set
            {
                _pafta = value;
                this._kolonAdi = "PAFTA";
            }
        }
        public string Blok
        {
            get => _blok;
            set
            {
                _blok = value;
                this._kolonAdi = "BLOK";
            }
        }
        public string EvTelefonu
        {
            get => _evTelefonu;
            set
            {
                _evTelefonu = value;
                this._kolonAdi = "EVTEL";
            }
        }
        public string IsTelefonu
        {
            get => _isTelefonu;
            set
            {
                _isTelefonu = value;
                this._kolonAdi = "ISTEL";
            }
        }
        public string Faxs
        {
            get => _faxs;
            set
            {
                _faxs = value;
                this._kolonAdi = "FAKS";
            }
        }
        public string EPosta
        {
            get => _ePosta;
            set
            {
                _ePosta = value;
                this._kolonAdi = "EPOSTA";
            }
        }
        public string GsmTelefon
        {
            get => _gsmTelefon;
            set
            {
                _gsmTelefon = value;
                this._kolonAdi = "GSM";
            }
        }
        public string WebAdresi
        {
            get => _webAdresi;
            set
            {
                _webAdresi = value;
                this._kolonAdi = "WEB";
            }
        }
        public string IsyeriAdresi
        {
            get => _isyeriAdresi;
            set
            {
                _isyeriAdresi = value;
                this._kolonAdi = "ISYERIADRES";
            }
        }
        public long IlkKayitKullaniciId
        {
            get => _ilkKayitKullaniciId;
            set
            {
                _ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public long SonKayitKullaniciId
        {
            get => _sonKayitKullaniciId;
            set
            {
                _sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get => _ilkKayitTarihi;
            set
            {
                _ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get => _sonKayitTarihi;
            set
            {
                _sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
        }
        public long LinkId
        {
            get => _linkId;
            set
            {
                _linkId = value;
                this._kolonAdi = "LINKID";
            }
        }
        #endregion

        #region Ostenektek
        //Bagli Siniflar
        public BireyKurum.Lib.CLib.BvkSicilCL SicilBilgisi
        {
            get => sicilBilgisi;
            set
            {
                // The linked-object setters leave _kolonAdi untouched, so assigning SicilBilgisi,
                // BagimsizBolumBilgisi or AlinanBelgeListesi never adds a column to the change
                // list.
                sicilBilgisi = value;
            }
        }
        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolumBilgisi
        {
            get => bagimsizBolumBilgisi;
            set
            {
                bagimsizBolumBilgisi = value;
            }
        }
        public DataTable AlinanBelgeListesi
        {
            get => _alinanBelgeListesi;
            set => _alinanBelgeListesi = value;
        }
        #endregion

        #region Ostennekof Metotlard
        //Degisenler Listesini bosaltir
        public void SetDegisenlerBosalt()
        {
            // After this, GetInsert and GetUpdate pass an empty dictionary to SqlVtIslem; the
            // pending column name is kept.
            _degisenObje.Clear();
        }

        //Belli bir degeri bosaltir
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the field of the same name, so the pending column is left alone,
            // and a null name throws at ToUpper. Example: "adi" becomes ADI; a recorded ADI keeps
            // its key with a null value, and an absent ADI is not added.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        //Set yapilan degerleri dizi icine kayit eder
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a column recorded twice keep only its latest value, since
            // Dictionary.Add throws on a duplicate key. Example: Adi = "A", SetDegisenler("A"),
            // then Adi = "B", SetDegisenler("B") leaves ADI mapped to "B".
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // The stored value is param, not the field the setter wrote, so callers must pass the
            // value they just set; with no name pending, param is dropped.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            this._kolonAdi = "";
        }

        //Update sorugusu ceviri yap
        public string GetUpdate()
        {
            string _strSql = "";

            // The SET list is built only from recorded columns, so fields that were assigned but
            // never passed to SetDegisenler are left out.
            _strSql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // The row is chosen by the current _id: with Id 42 the text ends in " Where ID = "
            // followed by KentLong(42).ToString().
            _strSql = "Update " + _tabloAdi + " SET " + _strSql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return _strSql;
        }

        //Insert sorugusu ceviri yap
        public string GetInsert()
        {
            string _strSql = "";
            // The helper output follows the table name after a single space, so it must supply the
            // column list and values itself; ID is present only if it was recorded.
            _strSql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _strSql = "Insert INTO " + _tabloAdi + " " + _strSql;
            return _strSql;
        }

        //Log Kaydi olusturur
        public string GetLog()
        {
            // The same change list is passed to the helper and its text is returned as is, without
            // the table name or ID added.
            string _strSql = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strSql;
        }

        #endregion

        #endregion
    }
}
