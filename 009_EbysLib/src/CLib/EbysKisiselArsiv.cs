/*
 * Represents one EBYSKISISELARSIV row, with columns for name, description, personnel, parent,
 * level, type and opening and closing dates plus audit fields, and turns edits recorded on it into
 * SQL text. A column setter writes the pending column name, and SetDegisenler files a value under
 * it in the change dictionary. GetUpdate, GetInsert and GetLog then build their output from that
 * dictionary through SqlVtIslem. Some property names differ from their column keys: PersonelId
 * records under EBYSPERSONELID and ParetnId under PARENTID. EbysKisiselArsivType groups one bean
 * with an outcome, a list and search filters, including log filters that share names with public
 * fields on the bean.
 */
namespace Ebys.Lib.CLib
{
    using Kent.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Serializable, so an instance can be serialized together with its pending column name and
    /// recorded changes.
    /// </summary>
    [Serializable]
    public class EbysKisiselArsivBean
    {
        /// <summary>
        /// Plain public search fields. Assigning them does not write the pending slot, so they
        /// never reach the change dictionary or the generated SQL.
        /// </summary>
        public DateTime? aramaLogTarih1;
        public DateTime? aramaLogTarih2;
        private DateTime? _acilisTarihi;
        private string _adi = "";
        private string _aciklama = "";
        private long _id;
        private bool _iptalEdildimi;
        private DateTime? _ilkKayitTarihi;
        private long _ilkKayitKullaniciId;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private DateTime? _kapanisTarihi;
        /// <summary>
        /// Pending column slot: the last column setter writes it, and SetDegisenler reads it and
        /// resets it to empty.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private long _linkId;
        private long _paretnId;
        private long _personelId;
        private DateTime? _sonKayitTarihi;
        private long _sonKodu;
        private long _sonKayitKullaniciId;
        private int _seviye;
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        private int _tur;

        /// <summary>
        /// Created empty under the table's name; this class only stores it and exposes it through
        /// DtEbysKisiselArsiv.
        /// </summary>
        private DataTable dtEbysKisiselArsiv = new DataTable("EBYSKISISELARSIV");
        private string _tabloAdi = "EBYSKISISELARSIV";
        /// <summary>
        /// Recorded changes, keyed by uppercase column name; these keys are the only input the
        /// builders below use.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Like the log date fields above, these IDs are fields rather than columns, so setting
        /// them has no effect on GetUpdate, GetInsert or GetLog.
        /// </summary>
        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;

        /// <summary>
        /// Held only in memory through Pass. No setter records it in the change dictionary, so it
        /// appears in this class's SQL or log text only if code adds it to DegisenObje directly.
        /// </summary>
        private string pass;

        /// <summary>
        /// Clears the change dictionary and flags, so only columns recorded after construction
        /// reach the generated statements.
        /// </summary>
        public EbysKisiselArsivBean()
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
        /// Replacing the dictionary changes what the builders read. Assigning null makes the next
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
        /// _id is also the WHERE value in GetUpdate, whether or not ID is among the recorded
        /// changes.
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

        public long PersonelId
        {
            get
            {
                return _personelId;
            }
            set
            {
                _personelId = value;
                // The key differs from the property name: after PersonelId = 5 and
                // SetDegisenler(5), the dictionary holds EBYSPERSONELID → 5, so lookups must use
                // that key.
                this._kolonAdi = "EBYSPERSONELID";
            }
        }

        public long ParetnId
        {
            get
            {
                return _paretnId;
            }
            set
            {
                _paretnId = value;
                // Recorded under PARENTID, while the property keeps the spelling ParetnId.
                this._kolonAdi = "PARENTID";
            }
        }

        public int Seviye
        {
            get
            {
                return _seviye;
            }
            set
            {
                _seviye = value;
                // Seviye and Tur are ints while most IDs here are long; SetDegisenler receives
                // whatever boxed type the caller passes, not necessarily the property's type.
                this._kolonAdi = "SEVIYE";
            }
        }

        public int Tur
        {
            get
            {
                return _tur;
            }
            set
            {
                _tur = value;
                this._kolonAdi = "TUR";
            }
        }

        public string Aciklama
        {
            get
            {
                return _aciklama;
            }
            set
            {
                _aciklama = value;
                this._kolonAdi = "ACIKLAMA";
            }
        }

        /// <summary>
        /// The nullable dates can be recorded as null through SetDegisenler(null), because the
        /// dictionary accepts null values; how a null is rendered is up to SqlVtIslem.
        /// </summary>
        public DateTime? AcilisTarihi
        {
            get
            {
                return _acilisTarihi;
            }
            set
            {
                _acilisTarihi = value;
                this._kolonAdi = "ACILISTARIHI";
            }
        }

        public DateTime? KapanisTarihi
        {
            get
            {
                return _kapanisTarihi;
            }
            set
            {
                _kapanisTarihi = value;
                this._kolonAdi = "KAPANISTARIHI";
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
        /// Status flag outside the column mapping; setting it does not change which column is
        /// pending.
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

        public DataTable DtEbysKisiselArsiv
        {
            get
            {
                return dtEbysKisiselArsiv;
            }
            set
            {
                dtEbysKisiselArsiv = value;
            }
        }

        public string Pass
        {
            get
            {
                return pass;
            }
            set
            {
                pass = value;
            }
        }

        #region Fonksiyonlar
        /// <summary>
        /// Empties all recorded changes, typically after the SQL and log text have been taken.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the field, so the pending slot stays as it was. The argument is
        /// uppercased ("aciklama" → "ACIKLAMA"), and an already recorded column keeps its key with
        /// a null value. A column never recorded is not added, and a null argument throws on
        /// ToUpper.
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
        /// Stores param under the pending column and then empties the slot. Only the most recent
        /// setter counts: Adi then Aciklama followed by one call records only ACIKLAMA.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Remove then Add overwrites an earlier value for the column; Add alone would throw
            // ArgumentException on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With no setter since the last call the slot is empty and the call records nothing.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        #region GetUpdate()

        /// <summary>
        /// The WHERE clause takes the in-memory _id through ObjeDonustur.KentLong, while the SET
        /// list comes wholly from SqlVtIslem.GetUpdate over the recorded changes.
        /// </summary>
        public string GetUpdate()
        {
            string sql = "";
            string updateAlan = "";
            updateAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            sql = "Update EBYSKISISELARSIV SET " + updateAlan + " Where ID = " + ObjeDonustur.KentLong(_id);
            return (sql);
        }
        #endregion

        #region GetInsert()

        /// <summary>
        /// The column list and values come from SqlVtIslem.GetInsert over the recorded changes; ID
        /// is included only if it was recorded.
        /// </summary>
        public string GetInsert()
        {
            string sql = "";
            string insertAlan = "";
            insertAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            sql = "Insert INTO EBYSKISISELARSIV " + insertAlan;
            return (sql);
        }
        #endregion

        #region GetLog()

        /// <summary>
        /// Works from the same dictionary as the SQL builders, so call it before
        /// SetDegisenlerBosalt.
        /// </summary>
        public string GetLog()
        {
            string logAlan = "";
            logAlan = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return (logAlan);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Carrier for an operation on personal archive rows: a working bean, a list, an outcome flag
    /// with its message, and search filters.
    /// </summary>
    public class EbysKisiselArsivType
    {
        /// <summary>
        /// Log filters with the same names as fields on the bean; the two copies are separate, and
        /// this class does not keep them in step.
        /// </summary>
        public DateTime? aramaLogTarih1;
        public DateTime? aramaLogTarih2;
        public EbysKisiselArsivBean EbysKisiselArsivBilgisi = new EbysKisiselArsivBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public List<EbysKisiselArsivBean> Liste = new List<EbysKisiselArsivBean>();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public long aramaKodu = 0;
        public string aramaAdi = "";
        public long aramaKullaniciId = 0;
        public long aramaPersonelId = 0;
        public long aramaBirimId = 0;
        public int aramaTuru = 0;

        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();

        public long aramalogID = 0;
        public long aramaLogKullaniciID = 0;

        /// <summary>
        /// Resets the code, name, user, personnel, unit and type filters and rebuilds the bean,
        /// list and ServisIstek. The log filters keep their initial null or 0 values.
        /// </summary>
        public EbysKisiselArsivType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            aramaKullaniciId = 0;
            aramaPersonelId = 0;
            aramaBirimId = 0;
            EbysKisiselArsivBilgisi = new EbysKisiselArsivBean();
            Liste = new List<EbysKisiselArsivBean>();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }

}
