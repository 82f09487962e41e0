/*
 * Keeps one RHGIDASICIL row in typed fields and turns the columns recorded as changed into INSERT,
 * UPDATE and log text. A column setter stores the value and parks the column name in _kolonAdi;
 * the caller then passes the value to SetDegisenler, which files it under that name in the change
 * dictionary and clears the name. GetInsert, GetUpdate and GetLog read only that dictionary, so
 * assignments never filed this way are absent from the SQL. The workplace record and four register
 * records ride along as objects outside the dictionary.
 */
using System;

namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>
    /// Serialization carries the whole state, including recorded changes and any column name still
    /// waiting for SetDegisenler.
    /// </summary>
    [System.Serializable()]
    public class RhGidaSicilCL
    {
        #region Tanimlamalar

        #region Nitekliler
        /// <summary>
        /// Recorded changes keyed by upper-case column name; within this class entries are added by
        /// SetDegisenler and nulled or cleared by the SetDegisenlerBosalt overloads.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Holds the column chosen by the most recent setter until SetDegisenler consumes it.
        /// Example: GidaSicilNo = "G1" leaves GIDASICILNO here; SetDegisenler("G1") then stores
        /// GIDASICILNO -&gt; "G1" and resets this to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "RHGIDASICIL";
        #endregion

        #region Objeler
        /// <summary>
        /// None of these five linked objects has an initializer, so each is null until its property
        /// is set; the four without a modifier are private by default.
        /// </summary>
        private RhIsyeriCL _isyeriRuhsatBilgisi;
        BireyKurum.Lib.CLib.BvkSicilCL sicilIlgiliMemurBilgisi;
        BireyKurum.Lib.CLib.BvkSicilCL sicilDaireMemurBilgisi;
        BireyKurum.Lib.CLib.BvkSicilCL sicilDuzenleyenMemurBilgisi;
        BireyKurum.Lib.CLib.BvkSicilCL sicilOnaylayanMemurBilgisi;
        #endregion

        #region Ostennek Cl Type
        /// <summary>
        /// Column values start at zero, empty string or null; if Id is never set, GetUpdate filters
        /// on KentLong(0).
        /// </summary>
        private long _id = 0;
        private long _kodu = 0;
        private long _yili = 0;
        private System.Nullable<System.DateTime> _verilisTarihi;
        private long _rhIsyeriID = 0;
        private System.Nullable<System.DateTime> _ilkVerilisTarihi;
        private string _gidaSicilNo = "";
        private string _faliyetAciklama = "";
        private long _ruhsatIptal = 0;
        private string _iptalNedeni = "";
        private System.Nullable<System.DateTime> _dilekceTarihi;
        private System.Nullable<System.DateTime> _kararTarihi;
        private string _kararNo = "";
        private decimal _harcTutari = 0;
        private System.Nullable<System.DateTime> _makbuzTarihi;
        private string _makbuzNo = "";
        private long _bvkBeyanID = 0;
        private long _bvkSicilIDIlgiliMemur = 0;
        private long _bvkSicilIDDaireMemur = 0;
        private long _bvkSicilIDDuzenleyenMemur = 0;
        private long _bvkSicilIDOnaylayanMemur = 0;
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        #endregion
        #endregion

        #region Constructor
        public RhGidaSicilCL()
        {
            // Restates the defaults; a new instance has no recorded changes.
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Metotlard

        #region Ostenmelik
        //Entegrasyon ile set edilen değerler
        public long Id
        {
            get => _id;
            set
            {
                _id = value;
                // Like every column setter here, this leaves ID pending; filing it with
                // SetDegisenler would add ID to the SET list, while the WHERE filter reads _id
                // regardless.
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
        public DateTime? VerilisTarihi
        {
            get => _verilisTarihi;
            set
            {
                _verilisTarihi = value;
                // The key is VERILISTARIH, not the property name, and the dictionary key is what
                // ends up in the SQL.
                this._kolonAdi = "VERILISTARIH";
            }
        }
        public long RhIsyeriId
        {
            get => _rhIsyeriID;
            set
            {
                _rhIsyeriID = value;
                // Only the id is recorded; IsyeriRuhsatBilgisi is a separate field, and setting
                // either one does not change the other.
                this._kolonAdi = "RHISYERIID";
            }
        }
        public DateTime? IlkVerilisTarihi
        {
            get => _ilkVerilisTarihi; set
            {
                _ilkVerilisTarihi = value;
                this._kolonAdi = "ILKVERILISTARIH";
            }
        }
        public string GidaSicilNo
        {
            get => _gidaSicilNo;
            set
            {
                _gidaSicilNo = value;
                this._kolonAdi = "GIDASICILNO";
            }
        }
        public string FaliyetAciklama
        {
            get => _faliyetAciklama;
            set
            {
                _faliyetAciklama = value;
                this._kolonAdi = "FALIYETACIKLAMA";
            }
        }
        public long RuhsatIptal
        {
            get => _ruhsatIptal;
            set
            {
                _ruhsatIptal = value;
                this._kolonAdi = "RUHSATIPTAL";
            }
        }
        public string IptalNedeni
        {
            get => _iptalNedeni;
            set
            {
                _iptalNedeni = value;
                this._kolonAdi = "IPTALNEDENI";
            }
        }
        public DateTime? DilekceTarihi
        {
            get => _dilekceTarihi;
            set
            {
                _dilekceTarihi = value;
                this._kolonAdi = "DILEKCETARIHI";
            }
        }
        public DateTime? KararTarihi
        {
            get => _kararTarihi;
            set
            {
                _kararTarihi = value;
                this._kolonAdi = "KARARTARIHI";
            }
        }
        public string KararNo
        {
            get => _kararNo;
            set
            {
                _kararNo = value;
                this._kolonAdi = "KARARNO";
            }
        }
        public decimal HarcTutari
        {
            get => _harcTutari;
            set
            {
                _harcTutari = value;
                // The value reaches the dictionary as whatever object the caller passes to
                // SetDegisenler; formatting a decimal into SQL text is up to SqlVtIslem.
                this._kolonAdi = "HARCTUTARI";
            }
        }
        public DateTime? MakbuzTarihi
        {
            get => _makbuzTarihi;
            set
            {
                _makbuzTarihi = value;
                this._kolonAdi = "MAKBUZTARIHI";
            }
        }
        public string MakbuzNo
        {
            get => _makbuzNo;
            set
            {
                _makbuzNo = value;
                this._kolonAdi = "MAKBUZNO";
            }
        }
        public long BvkBeyanId
        {
            get => _bvkBeyanID;
            set
            {
                _bvkBeyanID = value;
                this._kolonAdi = "BVKBEYANID";
            }
        }
        public long BvkSicilIdIlgiliMemur
        {
            get => _bvkSicilIDIlgiliMemur;
            set
            {
                _bvkSicilIDIlgiliMemur = value;
                // Each of the four officer id columns has its own key and is independent of the
                // linked BvkSicilCL fields.
                this._kolonAdi = "BVKSICILIDILGILIMEMUR";
            }
        }
        public long BvkSicilIdDaireMemur
        {
            get => _bvkSicilIDDaireMemur;
            set
            {
                _bvkSicilIDDaireMemur = value;
                this._kolonAdi = "BVKSICILIDDAIREMEMUR";
            }
        }
        public long BvkSicilIdDuzenleyenMemur
        {
            get => _bvkSicilIDDuzenleyenMemur;
            set
            {
                _bvkSicilIDDuzenleyenMemur = value;
                this._kolonAdi = "BVKSICILIDDUZENLEYENMEMUR";
            }
        }
        public long BvkSicilIdOnaylayanMemur
        {
            get => _bvkSicilIDOnaylayanMemur;
            set
            {
                _bvkSicilIDOnaylayanMemur = value;
                this._kolonAdi = "BVKSICILIDONAYLAYANMEMUR";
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
        public RhIsyeriCL IsyeriRuhsatBilgisi
        {
            get => _isyeriRuhsatBilgisi;
            set
            {
                // These linked-object setters do not touch _kolonAdi, so a SetDegisenler call
                // right after one of them files its value under whatever column was pending
                // before, or drops it if none was.
                _isyeriRuhsatBilgisi = value;
            }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilIlgiliMemurBilgisi
        {
            get => sicilIlgiliMemurBilgisi;
            set
            {
                sicilIlgiliMemurBilgisi = value;
            }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilDaireMemurBilgisi
        {
            get => sicilDaireMemurBilgisi;
            set
            {
                sicilDaireMemurBilgisi = value;
            }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get => sicilDuzenleyenMemurBilgisi;
            set
            {
                sicilDuzenleyenMemurBilgisi = value;
            }
        }
        public BireyKurum.Lib.CLib.BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get => sicilOnaylayanMemurBilgisi;
            set
            {
                sicilOnaylayanMemurBilgisi = value;
            }
        }
        #endregion

        #region Ostenektek Ostennek Metotluk
        //Temel
        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public string Log { get => _log; set => _log = value; }
        public string TabloAdi { get => _tabloAdi; }
        /// <summary>
        /// Assigning another dictionary redirects all later recording and SQL building to it; a
        /// null one makes SetDegisenler and both SetDegisenlerBosalt overloads throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        //Degisenler Listesini bosaltir
        public void SetDegisenlerBosalt()
        {
            // Leaves the pending column name in place; only the recorded entries go.
            _degisenObje.Clear();
        }

        //Belli bir degeri bosaltir
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Works on the parameter, which hides the field, so the pending name survives.
            // Example: "harctutari" becomes HARCTUTARI; a recorded HARCTUTARI stays as a key with
            // a null value, and a missing one is not added.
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
            // Remove before Add so re-recording a column replaces its value instead of throwing
            // ArgumentException for a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Without a pending name the value is not stored, so calling this twice after one
            // setter records only the first call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Resetting here makes each setter good for exactly one SetDegisenler call.
            this._kolonAdi = "";
        }

        //Update sorugusu ceviri yap
        public string GetUpdate()
        {
            string _strSql = "";

            // Only filed columns form the SET list; an empty dictionary gives the helper nothing
            // to list.
            _strSql = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);

            // Example: with Id 7 the text is "Update RHGIDASICIL SET ", then the helper output,
            // then " Where ID = " and KentLong(7).ToString().
            _strSql = "Update " + _tabloAdi + " SET " + _strSql + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();

            return _strSql;
        }

        //Insert sorugusu ceviri yap
        public string GetInsert()
        {
            string _strSql = "";
            // No column list is added here; the helper output placed after the table name and one
            // space must carry it.
            _strSql = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _strSql = "Insert INTO " + _tabloAdi + " " + _strSql;
            return _strSql;
        }

        //Log Kaydi olusturur
        public string GetLog()
        {
            // Returns the helper's log text for the filed columns unchanged; table name and id are
            // not added.
            string _strSql = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _strSql;
        }

        #endregion

        #endregion
    }
}
