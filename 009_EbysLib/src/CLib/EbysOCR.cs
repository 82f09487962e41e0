/*
 * Holds one OCR record tied to EBYSEVRAKID and EBYSDOSYALARID values, with OCRICERIK content as a
 * byte array, and produces SQL text for the schema-qualified DORLEZADOC.EBYSOCR table. A column
 * setter writes the pending column name, and SetDegisenler stores a value for that column in the
 * change dictionary. GetUpdate, GetInsert and GetLog pass that dictionary to SqlVtIslem. An array
 * passed to SetDegisenler is held by reference, so later changes to its contents change the
 * recorded value. EbysArsivOCRType carries one bean, a bean list, an outcome and search fields.
 */
namespace Ebys.Lib.CLib
{
    using Kent.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Serializable, so the bean, including the OCR byte array and its pending changes, can be
    /// serialized as a whole.
    /// </summary>
    [Serializable]
    public class EbysArsivOCRBean
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _id;
        private long _ebysEvrakId;
        private long _ebysDosyalarId;
        private byte[] _ocr;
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
        /// Pending column slot: the last column setter writes it, and SetDegisenler consumes it.
        /// </summary>
        private string _kolonAdi = "";

        private string _siraNo = "";

        /// <summary>
        /// The DataTable name lacks the schema prefix that _tabloAdi and the SQL builders use, so
        /// code that matches on a table name must pick the matching form.
        /// </summary>
        private DataTable dtEbysArsivOCR = new DataTable("EBYSOCR");

        private string _tabloAdi = "DORLEZADOC.EBYSOCR";

        /// <summary>
        /// Recorded changes by column name; GetUpdate, GetInsert and GetLog read only this
        /// dictionary.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Starts with no recorded changes, so a fresh bean builds statements only from columns
        /// recorded later.
        /// </summary>
        public EbysArsivOCRBean()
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
        /// Swapping the dictionary changes what the builders read. A null value makes the next
        /// SetDegisenler or SetDegisenlerBosalt call throw NullReferenceException.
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
        /// _id is also used unconditionally as the WHERE value in GetUpdate.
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

        public long EbysEvrakID
        {
            get
            {
                return _ebysEvrakId;
            }
            set
            {
                _ebysEvrakId = value;
                // Marks EBYSEVRAKID as pending; SetDegisenler must follow for the value to be
                // recorded.
                this._kolonAdi = "EBYSEVRAKID";
            }
        }

        public long EbysDosylarID
        {
            get
            {
                return _ebysDosyalarId;
            }
            set
            {
                _ebysDosyalarId = value;
                // Recorded under EBYSDOSYALARID, while the property keeps the spelling
                // EbysDosylarID.
                this._kolonAdi = "EBYSDOSYALARID";
            }
        }

        public byte[] Ocr
        {
            get
            {
                return _ocr;
            }
            set
            {
                _ocr = value;
                // Recorded under OCRICERIK. Passing the same array to SetDegisenler stores a
                // reference to it, not a copy.
                this._kolonAdi = "OCRICERIK";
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
        /// Status flag outside the column mapping; it leaves any pending column in place.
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

        public string SiraNo
        {
            get
            {
                return _siraNo;
            }
            set
            {
                _siraNo = value;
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

        public DataTable DtEbysArsivOCR
        {
            get
            {
                return dtEbysArsivOCR;
            }
            set
            {
                dtEbysArsivOCR = value;
            }
        }

        /// <summary>
        /// Empties the recorded changes, so the next statement starts from none.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the _kolonAdi field, so the pending slot stays unchanged. The
        /// argument is uppercased ("ocricerik" → "OCRICERIK"). A recorded column keeps its key with
        /// a null value, a missing one stays missing, and a null argument throws on ToUpper.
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
        /// Files param under the column named by the last setter and then empties the slot, so Ocr
        /// = data followed by SetDegisenler(data) records OCRICERIK → data.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first turns a second recording of the same column into a replacement
            // instead of an ArgumentException from Add.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        #region GetUpdate()

        /// <summary>
        /// Uses the schema-qualified table name, with the WHERE value taken from _id through
        /// ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string sql = "";
            string updateAlan = "";
            updateAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sql = "Update DORLEZADOC.EBYSOCR SET " + updateAlan + " Where ID = " + ObjeDonustur.KentLong(_id);
            return (sql);
        }
        #endregion

        #region GetInsert()

        /// <summary>
        /// The insert fragment comes from SqlVtIslem.GetInsert over the recorded changes only, so
        /// unrecorded properties are left out.
        /// </summary>
        public string GetInsert()
        {
            string sql = "";
            string insertAlan = "";
            insertAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sql = "Insert INTO DORLEZADOC.EBYSOCR " + insertAlan;
            return (sql);
        }
        #endregion

        #region GetLog()

        /// <summary>
        /// Built from the same dictionary as the statements, so take it before the changes are
        /// cleared.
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
    /// Carrier for an OCR operation: a working bean, a list, an outcome flag with its message,
    /// search filters and two DataSets.
    /// </summary>
    public class EbysArsivOCRType
    {
        public EbysArsivOCRBean EbysArsivOCRBilgisi = new EbysArsivOCRBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysArsivOCRBean> Liste = new List<EbysArsivOCRBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Rebuilds the bean, list and ServisIstek and resets three filters; aramaKullaniciId keeps
        /// its initial 0.
        /// </summary>
        public EbysArsivOCRType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysArsivOCRBilgisi = new EbysArsivOCRBean();
            Liste = new List<EbysArsivOCRBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

}
