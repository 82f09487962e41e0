/*
 * Holds one BVKBEYAN row and builds UPDATE, INSERT and log text from the columns recorded since
 * the last clear. Callers clear the set with SetDegisenlerBosalt between statements. Id must be
 * set before GetUpdate, because its WHERE clause reads the field rather than the set. Replacing
 * the table name through TabloAdi makes every builder target the new name.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKBEYAN, a declaration of a register entry. A mapped setter names its
    /// column; SetDegisenler right after records the value, and only recorded columns reach the SQL.
    /// The closing and file-number members are read from functions in the query and map no column.
    /// </summary>
    public class BvkBeyanCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// An unmapped setter such as BeyanKapanmisMi leaves this as the last mapped setter set it.
        /// A SetDegisenler call right after one therefore records the value under that earlier
        /// column.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKBEYAN"; // Tablonun adı
        /// <summary>
        /// Maps upper-case column name to the last recorded value. Removing before re-adding keeps
        /// a single entry per column.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _sicilId = 0;
        private long _bolgeId = 0;
        private int _beyanSekli = 0;
        private long _hedefId = 0;
        private long _detayKod = 0;
        private int _beyanTipi = 0;
        private long _beyanSira = 0;
        private long _sicilBeyanSira = 0;
        private long _bagimsizBolumId = 0;
        private long _plakaId = 0;
        private long _dukkanId = 0;
        private long _subeId = 0;
        private DateTime? _beyanTarihi;
        private DateTime? _kabulTarihi;
        private string _aciklama = "";
        private int _beyanVerilisSekli = 0;
        private long _dosyaNo = 0;
        private int _beyanKapanmisMi = 0;
        private DateTime? _beyanKapanisTarihi;
        private string _beyanKapanisNedeni = "";
        private long _sicilDosyaNo = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string Log { get => _log; set => _log = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public string TabloAdi { get => _tabloAdi; set => _tabloAdi = value; }
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        public long Id
        {
            get => _id;
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Several properties map to prefixed columns that differ from their names: SicilId to
        /// BVKSICILID, BolgeId to SBTBOLGEID, and others below. The change set and
        /// SetDegisenlerBosalt work with the column names.
        /// </summary>
        public long SicilId
        {
            get => _sicilId;
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        public long BolgeId
        {
            get => _bolgeId;
            set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; }
        }
        public int BeyanSekli
        {
            get => _beyanSekli;
            set { _beyanSekli = value; _kolonAdi = "BEYANSEKLI"; }
        }
        public long HedefId
        {
            get => _hedefId;
            set { _hedefId = value; _kolonAdi = "HEDEFID"; }
        }
        public long DetayKod
        {
            get => _detayKod;
            set { _detayKod = value; _kolonAdi = "DETAYKOD"; }
        }
        public int BeyanTipi
        {
            get => _beyanTipi;
            set { _beyanTipi = value; _kolonAdi = "BEYANTIPI"; }
        }
        public long BeyanSira
        {
            get => _beyanSira;
            set { _beyanSira = value; _kolonAdi = "BEYANSIRA"; }
        }
        public long SicilBeyanSira
        {
            get => _sicilBeyanSira;
            set { _sicilBeyanSira = value; _kolonAdi = "SICILBEYANSIRA"; }
        }
        /// <summary>
        /// The column is NUMBAGIMSIZBOLUMID. PlakaId, DukkanId and SubeId, which follow, also carry
        /// prefixes in their columns (GUZERGAHPLAKAID, HALDUKKANID, BVKSICILSUBEID).
        /// </summary>
        public long BagimsizBolumId
        {
            get => _bagimsizBolumId;
            set { _bagimsizBolumId = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; }
        }
        public long PlakaId
        {
            get => _plakaId;
            set { _plakaId = value; _kolonAdi = "GUZERGAHPLAKAID"; }
        }
        public long DukkanId
        {
            get => _dukkanId;
            set { _dukkanId = value; _kolonAdi = "HALDUKKANID"; }
        }
        public long SubeId
        {
            get => _subeId;
            set { _subeId = value; _kolonAdi = "BVKSICILSUBEID"; }
        }
        public DateTime? BeyanTarihi
        {
            get => _beyanTarihi;
            set { _beyanTarihi = value; _kolonAdi = "BEYANTARIHI"; }
        }
        public DateTime? KabulTarihi
        {
            get => _kabulTarihi;
            set { _kabulTarihi = value; _kolonAdi = "KABULTARIHI"; }
        }
        public string Aciklama
        {
            get => _aciklama;
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public int BeyanVerilisSekli
        {
            get => _beyanVerilisSekli;
            set { _beyanVerilisSekli = value; _kolonAdi = "BEYANVERILISSEKLI"; }
        }
        /// <summary>
        /// DosyaNo maps to DOSYANO and can reach the SQL, while SicilDosyaNo below maps no column.
        /// </summary>
        public long DosyaNo
        {
            get => _dosyaNo;
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
        }
        /// <summary>
        /// These four setters only store the value and never name a pending column, so no SQL built
        /// here ever contains them.
        /// </summary>
        public int BeyanKapanmisMi { get => _beyanKapanmisMi; set => _beyanKapanmisMi = value; }
        public DateTime? BeyanKapanisTarihi { get => _beyanKapanisTarihi; set => _beyanKapanisTarihi = value; }
        public string BeyanKapanisNedeni { get => _beyanKapanisNedeni; set => _beyanKapanisNedeni = value; }
        public long SicilDosyaNo { get => _sicilDosyaNo; set => _sicilDosyaNo = value; }
        public string LogIslemNo
        {
            get => _logIslemNo;
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get => _ilkKayitKullaniciId;
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get => _sonKayitKullaniciId;
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public DateTime? IlkKayitTarihi
        {
            get => _ilkKayitTarihi;
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get => _sonKayitTarihi;
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get => _linkId;
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Clears all recorded columns but not the pending name. Without a clear between
        /// statements, the next GetInsert or GetUpdate carries every earlier value along.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps the column in the change set with a null value; a column not in the set is not added.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // Matching is on upper case, so "aciklama" finds ACIKLAMA; a null argument throws at
            // ToUpper.
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                // Remove followed by Add keeps exactly one entry and sets its value to null. An
                // absent column is not added, so this never widens a statement.
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the last mapped setter, then clears that
        /// name; with no name pending it records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Worked case: BeyanTipi = 3, then SetDegisenler(3), stores BEYANTIPI → 3 and clears
            // the name. The stored value is the argument, not the field, so SetDegisenler(4) would
            // store 4 while BeyanTipi still reads 3.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // Skipped when no name is pending. The removal above then only touches an empty-string
            // key, which this method never adds.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // The WHERE key is the _id field whether or not ID sits in the change set. An Id left
            // at its default of 0 is still passed through KentLong into the text.
            return "Update " + _tabloAdi + " SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
        }

        public string GetInsert()
        {
            // Columns and values come only from the change set. A field such as DosyaNo that was
            // assigned but never recorded is absent from the insert.
            return "Insert INTO " + _tabloAdi + " " + SqlVtIslem.GetInsert(_degisenObje);
        }

        public string GetLog()
        {
            // Gives only what SqlVtIslem.GetLog makes of the change set; no table name or key is
            // added here.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
