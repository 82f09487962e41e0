/*
 * Describes one EBYSUSTVERI row, with TIP, KOLONADI, ETIKETADI, ZORUNLU, MASK, GENISLIK, YUKSEKLIK
 * and METINSEKLI columns plus audit columns, and builds SQL text from edits recorded on it. Each
 * column setter stores its value and writes the column's name into a pending slot. SetDegisenler
 * files a value under that name in the change dictionary, and GetUpdate, GetInsert and GetLog turn
 * the dictionary into text through SqlVtIslem. EbysUstVeriType carries one bean with an outcome, a
 * list, search filters including an active filter, and two DataSets.
 */
namespace Ebys.Lib.CLib
{
    using Kent.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Serializable, so an instance with its pending column and recorded changes can be serialized
    /// as one object.
    /// </summary>
    [Serializable]
    public class EbysUstVeriBean
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _id;
        private long _tip;
        /// <summary>
        /// Data value for the KOLONADI column. It is separate from _kolonAdi, the pending-column
        /// slot that SetDegisenler reads.
        /// </summary>
        private string _ustVeriKolonAdi = "";
        private string _etiketAdi = "";
        private long _zorunlu;
        private string _maks = "";
        private long _genislik;
        private long _yukseklik;
        private long _metinSekli;
        private long _ilkKayitKullaniciId;
        private long _sonKayitKullaniciId;
        private long _linkId;

        private bool _kayitVarmi = false;

        private bool _kayitEdildimi = false;

        private bool _iptalEdildimi = false;

        private string _sonucAciklama = "";

        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        private string _log = "";

        private long _sonKodu;

        /// <summary>
        /// Pending column slot: column setters write it, and SetDegisenler reads it and resets it
        /// to empty.
        /// </summary>
        private string _kolonAdi = "";

        /// <summary>
        /// Created empty under the table's name; this class only stores it and exposes it through
        /// DtEbysUstVeri.
        /// </summary>
        private DataTable dtEbysUstVeri = new DataTable("EBYSUSTVERI");

        private string _tabloAdi = "EBYSUSTVERI";

        /// <summary>
        /// Recorded changes by uppercase column name; these entries are the sole input to the three
        /// builders.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Begins with an empty change dictionary and false flags, so only changes recorded
        /// afterwards are emitted.
        /// </summary>
        public EbysUstVeriBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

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

        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get
            {
                return _servisKontrol;
            }
            set
            {
                _servisKontrol = value;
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

        public long SonKodu
        {
            get
            {
                return _sonKodu;
            }
            set
            {
                _sonKodu = value;
            }
        }

        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }

        /// <summary>
        /// Replacing the dictionary redirects both recording and building. A null value makes the
        /// next SetDegisenler or SetDegisenlerBosalt call throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get
            {
                return _degisenObje;
            }
            set
            {
                _degisenObje = value;
            }
        }

        /// <summary>
        /// _id is also the WHERE value in GetUpdate, whether or not ID was recorded.
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                this._kolonAdi = "ID";
            }
        }

        public long Tip
        {
            get
            {
                return _tip;
            }
            set
            {
                _tip = value;
                this._kolonAdi = "TIP";
            }
        }

        public string UstVeriKolonAdi
        {
            get
            {
                return _ustVeriKolonAdi;
            }
            set
            {
                _ustVeriKolonAdi = value;
                // The value goes into _ustVeriKolonAdi, while the pending slot receives KOLONADI;
                // UstVeriKolonAdi = "X" followed by SetDegisenler("X") records KOLONADI → "X".
                this._kolonAdi = "KOLONADI";
            }
        }

        public string EtiketAdi
        {
            get
            {
                return _etiketAdi;
            }
            set
            {
                _etiketAdi = value;
                this._kolonAdi = "ETIKETADI";
            }
        }

        public long Zorunlu
        {
            get
            {
                return _zorunlu;
            }
            set
            {
                _zorunlu = value;
                // Zorunlu is a long rather than a bool, and SetDegisenler records whatever boxed
                // value the caller passes for ZORUNLU.
                this._kolonAdi = "ZORUNLU";
            }
        }

        public string Maks
        {
            get
            {
                return _maks;
            }
            set
            {
                _maks = value;
                // The column key is MASK while the property and field are named Maks, so
                // dictionary lookups must use MASK.
                this._kolonAdi = "MASK";
            }
        }

        public long Genislik
        {
            get
            {
                return _genislik;
            }
            set
            {
                _genislik = value;
                this._kolonAdi = "GENISLIK";
            }
        }

        public long Yukseklik
        {
            get
            {
                return _yukseklik;
            }
            set
            {
                _yukseklik = value;
                this._kolonAdi = "YUKSEKLIK";
            }
        }

        public long MetinSekli
        {
            get
            {
                return _metinSekli;
            }
            set
            {
                _metinSekli = value;
                this._kolonAdi = "METINSEKLI";
            }
        }

        public long IlkKayitKullaniciId
        {
            get
            {
                return _ilkKayitKullaniciId;
            }
            set
            {
                _ilkKayitKullaniciId = value;
                this._kolonAdi = "ILKKAYITKULLANICIID";
            }
        }

        public long SonKayitKullaniciId
        {
            get
            {
                return _sonKayitKullaniciId;
            }
            set
            {
                _sonKayitKullaniciId = value;
                this._kolonAdi = "SONKAYITKULLANICIID";
            }
        }

        public DateTime? IlkKayitTarihi
        {
            get
            {
                return _ilkKayitTarihi;
            }
            set
            {
                _ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
        }

        public DateTime? SonKayitTarihi
        {
            get
            {
                return _sonKayitTarihi;
            }
            set
            {
                _sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
        }

        public long LinkId
        {
            get
            {
                return _linkId;
            }
            set
            {
                _linkId = value;
                this._kolonAdi = "LINKID";
            }
        }

        /// <summary>
        /// Status flag outside the column mapping; setting it does not change the pending column.
        /// </summary>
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

        public string SonucAciklama
        {
            get
            {
                return _sonucAciklama;
            }
            set
            {
                _sonucAciklama = value;
            }
        }

        public DataTable DtEbysUstVeri
        {
            get
            {
                return dtEbysUstVeri;
            }
            set
            {
                dtEbysUstVeri = value;
            }
        }

        /// <summary>
        /// Drops every recorded change, so later builders see an empty dictionary.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the field, so the pending slot is untouched. The argument is
        /// uppercased ("mask" → "MASK"), and a recorded column keeps its key with a null value. An
        /// unrecorded name is ignored, and a null argument throws on ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records param under the most recently set column and empties the slot. Setting Genislik
        /// then Yukseklik before one call records only YUKSEKLIK.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first makes a repeated column a replacement; Dictionary.Add would otherwise
            // throw ArgumentException.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // The slot is empty when no column setter ran since the last call, and then nothing is
            // recorded.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        #region GetUpdate()

        /// <summary>
        /// Joins SqlVtIslem's SET fragment for the recorded changes with a WHERE on _id formatted
        /// by ObjeDonustur.KentLong, using plain string concatenation.
        /// </summary>
        public string GetUpdate()
        {
            string sql = "";
            string updateAlan = "";
            updateAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sql = "Update EBYSUSTVERI SET " + updateAlan + " Where ID = " + ObjeDonustur.KentLong(_id);
            return (sql);
        }
        #endregion

        #region GetInsert()

        /// <summary>
        /// The column and value part comes from SqlVtIslem.GetInsert over the recorded changes, so
        /// properties that were never recorded are left out.
        /// </summary>
        public string GetInsert()
        {
            string sql = "";
            string insertAlan = "";
            insertAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sql = "Insert INTO EBYSUSTVERI " + insertAlan;
            return (sql);
        }
        #endregion

        #region GetLog()

        /// <summary>
        /// Reads the same dictionary as the statements, so call it before SetDegisenlerBosalt.
        /// </summary>
        public string GetLog()
        {
            string logAlan = "";
            logAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return (logAlan);
        }
        #endregion
    }

    /// <summary>
    /// Carrier for an operation on EBYSUSTVERI rows: a working bean, a list, an outcome flag with
    /// its message, search filters and two DataSets.
    /// </summary>
    public class EbysUstVeriType
    {
        public EbysUstVeriBean EbysUstVeriBilgisi = new EbysUstVeriBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysUstVeriBean> Liste = new List<EbysUstVeriBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        /// <summary>
        /// Among the Type classes shown here, only this one has this filter; the constructor resets
        /// it to 0.
        /// </summary>
        public int aramaAktif = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Rebuilds the bean, list and ServisIstek and resets the type, code, name and active
        /// filters; aramaKullaniciId keeps its initial 0.
        /// </summary>
        public EbysUstVeriType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaAktif = 0;
            EbysUstVeriBilgisi = new EbysUstVeriBean();
            Liste = new List<EbysUstVeriBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

}
