/*
 * Models one row of the EBYSEVRAKTUR table and turns edits recorded on it into SQL text. Each
 * column property setter stores its value and writes that column's name into a pending slot. A
 * following SetDegisenler call files a value under that name in the change dictionary and then
 * empties the slot. GetUpdate, GetInsert and GetLog hand the accumulated dictionary to SqlVtIslem
 * and wrap its output with the table name, so only columns recorded this way reach the output.
 * EbysEvrakTurType bundles one such row with an outcome flag and message, a list of rows, search
 * filters and two DataSets.
 */
namespace Ebys.Lib.CLib
{
    using Kent.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Marked Serializable so the whole bean can be serialized, including its pending column name
    /// and recorded changes.
    /// </summary>
    [Serializable]
    public class EbysEvrakTurBean
    {
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _id;
        private long _kodu;
        private string _adi = "";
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
        /// Pending column slot: holds the database column name set by the most recent column
        /// setter, and SetDegisenler consumes it and resets it to empty. Flag properties such as
        /// KayitVarmi, SiraNo or SonucAciklama leave it untouched.
        /// </summary>
        private string _kolonAdi = "";

        private string _siraNo = "";

        /// <summary>
        /// Created empty under the table's name; this class only stores it and exposes it through
        /// DtEbysEvrakTur.
        /// </summary>
        private DataTable dtEbysEvrakTur = new DataTable("EBYSEVRAKTUR");

        /// <summary>
        /// Read only through TabloAdi; the SQL builders below spell the table name out themselves
        /// rather than reading this field.
        /// </summary>
        private string _tabloAdi = "EBYSEVRAKTUR";

        /// <summary>
        /// Column name to recorded value. SetDegisenler adds entries, SetDegisenlerBosalt clears
        /// the dictionary or nulls one entry, and the three SQL and log builders read it.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Starts with an empty change dictionary and every state flag false, so a new bean
        /// produces statements only for columns recorded after construction.
        /// </summary>
        public EbysEvrakTurBean()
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
        /// Assigning a different dictionary changes what the builders read. Assigning null makes
        /// the next SetDegisenler or SetDegisenlerBosalt call throw NullReferenceException.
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
        /// Besides marking the ID column, _id supplies the WHERE value in GetUpdate whether or not
        /// ID was ever recorded as a change.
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
                // Marks ID as pending only; the value enters the change dictionary when
                // SetDegisenler runs next. For example, Id = 7 followed by SetDegisenler(7)
                // records ID → 7.
                this._kolonAdi = "ID";
            }
        }

        public long Kodu
        {
            get
            {
                return _kodu;
            }
            set
            {
                _kodu = value;
                this._kolonAdi = "KODU";
            }
        }

        public string Adi
        {
            get
            {
                return _adi;
            }
            set
            {
                _adi = value;
                this._kolonAdi = "ADI";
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
        /// Plain flag that does not write the pending slot, so setting it between a column setter
        /// and SetDegisenler keeps that column pending.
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

        public DataTable DtEbysEvrakTur
        {
            get
            {
                return dtEbysEvrakTur;
            }
            set
            {
                dtEbysEvrakTur = value;
            }
        }

        /// <summary>
        /// Drops every recorded change, so later GetUpdate or GetInsert calls work from an empty
        /// dictionary.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the _kolonAdi field, so the pending slot is untouched. The name is
        /// uppercased ("adi" → "ADI") and, if already recorded, its value becomes null while the
        /// key stays. An unrecorded name is left absent, and a null argument throws on ToUpper.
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
        /// Files param under the column named by the last column setter, then empties the slot, so
        /// a repeat call without a new setter records nothing. Setting Kodu and then Adi before one
        /// call records only ADI, because each setter overwrites the slot.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a later value replace an earlier one for the same column;
            // Dictionary.Add alone would throw ArgumentException on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty slot means no column setter ran since the last call, so nothing is added.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        #region GetUpdate()

        /// <summary>
        /// Joins the SET fragment that SqlVtIslem.GetUpdate derives from the recorded changes with
        /// a WHERE on the current _id, formatted by ObjeDonustur.KentLong. Everything is built by
        /// string concatenation.
        /// </summary>
        public string GetUpdate()
        {
            string sql = "";
            string updateAlan = "";
            updateAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sql = "Update EBYSEVRAKTUR SET " + updateAlan + " Where ID = " + ObjeDonustur.KentLong(_id);
            return (sql);
        }
        #endregion

        #region GetInsert()

        /// <summary>
        /// Puts SqlVtIslem's insert fragment for the recorded changes after the table name; ID
        /// appears only if it was recorded through SetDegisenler.
        /// </summary>
        public string GetInsert()
        {
            string sql = "";
            string insertAlan = "";
            insertAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sql = "Insert INTO EBYSEVRAKTUR " + insertAlan;
            return (sql);
        }
        #endregion

        #region GetLog()

        /// <summary>
        /// Reads the same change dictionary as the SQL builders, so call it before
        /// SetDegisenlerBosalt empties the dictionary.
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
    /// Carrier for an operation on this table: a working bean, a bean list, an outcome flag with
    /// its message, search filters and two DataSets.
    /// </summary>
    public class EbysEvrakTurType
    {
        public EbysEvrakTurBean EbysEvrakTurBilgisi = new EbysEvrakTurBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysEvrakTurBean> Liste = new List<EbysEvrakTurBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public int aramaTuru = 0;
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Recreates the bean, list and ServisIstek that the initializers already built, and resets
        /// three of the filters. aramaKullaniciId keeps its initializer value of 0.
        /// </summary>
        public EbysEvrakTurType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            EbysEvrakTurBilgisi = new EbysEvrakTurBean();
            Liste = new List<EbysEvrakTurBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

}
