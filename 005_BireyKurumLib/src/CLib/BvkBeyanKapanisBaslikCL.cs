/*
 * Holds one BVKBEYANKAPANISBASLIK row and emits SQL for the columns recorded on it. BeyanId and
 * SicilId map to BVKBEYANID and BVKSICILID, while updates find the row by the separate Id field.
 * Each value enters the change set through a mapped setter followed at once by SetDegisenler. The
 * builders ignore every field that was not recorded that way.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKBEYANKAPANISBASLIK, the closing header of a declaration.
    /// </summary>
    public class BvkBeyanKapanisBaslikCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Pending column from the last mapped setter, reset to empty by SetDegisenler. Clearing
        /// the change set leaves it untouched.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "BVKBEYANKAPANISBASLIK"; // Tablonun adı
        /// <summary>
        /// Upper-case column name to last recorded value, holding only what was recorded since the
        /// last SetDegisenlerBosalt().
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _beyanId = 0;
        private long _islemNo = 0;
        private long _sicilId = 0;
        private DateTime? _kapanisTarihi;
        private DateTime? _islemTarihi;
        private DateTime? _vtTarihi;
        private string _kapanisNedeni = "";
        private int _kapanisSekli = 0;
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

        /// <summary>
        /// Recording Id adds ID to the change set; GetUpdate's WHERE reads the field whether or not
        /// it is recorded.
        /// </summary>
        public long Id
        {
            get => _id;
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Maps to BVKBEYANID, a column name unlike the property, which SetDegisenlerBosalt needs
        /// in that form.
        /// </summary>
        public long BeyanId
        {
            get => _beyanId;
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        public long IslemNo
        {
            get => _islemNo;
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }
        public long SicilId
        {
            get => _sicilId;
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        public DateTime? KapanisTarihi
        {
            get => _kapanisTarihi;
            set { _kapanisTarihi = value; _kolonAdi = "KAPANISTARIHI"; }
        }
        public DateTime? IslemTarihi
        {
            get => _islemTarihi;
            set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; }
        }
        public DateTime? VtTarihi
        {
            get => _vtTarihi;
            set { _vtTarihi = value; _kolonAdi = "VTTARIHI"; }
        }
        public string KapanisNedeni
        {
            get => _kapanisNedeni;
            set { _kapanisNedeni = value; _kolonAdi = "KAPANISNEDENI"; }
        }
        public int KapanisSekli
        {
            get => _kapanisSekli;
            set { _kapanisSekli = value; _kolonAdi = "KAPANISSEKLI"; }
        }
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
        /// Empties the set so a following statement holds only newly recorded columns.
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
            // ToUpper makes the lookup case-insensitive against the upper-case keys; a null
            // argument throws.
            kolonAdi = kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(kolonAdi))
            {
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
            // KapanisSekli = 2 with SetDegisenler(2) records KAPANISSEKLI → 2. Setting
            // KapanisNedeni and KapanisTarihi both before one call records only KAPANISTARIHI.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // WHERE uses _id, so Id must be set first; the SET part lists only recorded columns.
            return "Update " + _tabloAdi + " SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
        }

        public string GetInsert()
        {
            // A row built without recording BeyanId or SicilId is inserted without those links.
            return "Insert INTO " + _tabloAdi + " " + SqlVtIslem.GetInsert(_degisenObje);
        }

        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
