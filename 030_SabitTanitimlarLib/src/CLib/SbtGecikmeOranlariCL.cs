/*
 * Represents one SBTGECIKMEORANLARI row (a type code, a rate, two nullable dates and the
 * AylikGunluk value plus audit fields) with change tracking for building SQL text. Tracked setters
 * leave their column name pending, SetDegisenler stores a value under it, and GetInsert, GetUpdate
 * and GetLog hand the resulting dictionary to SqlVtIslem. SbtGecikmeOranlariTablo carries the same
 * six data values as plain auto-properties, with no tracking, status or audit fields.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using System.Data.SqlClient;

namespace SabitTanitimlar.Lib.CLib
{
    [Serializable]
    public class SbtGecikmeOranlariCL
    {
        /// <summary>
        /// The row's two date columns. Both may be null; what the SQL text holds for a recorded
        /// null is up to SqlVtIslem.
        /// </summary>
        DateTime? _tarih = null;
        DateTime? _tarihSonraki = null;
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        bool _kayitVarmi = false;
        string _log = "";
        string _kolonAdi = "";
        string _sonucAciklama = "";
        bool _iptalEdildimi = false;
        string _tabloAdi = "SBTGECIKMEORANLARI";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        int _gecikmeTipi = 0;
        decimal _oran = 0;
        int _aylikGunluk = 0;
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;

        public SbtGecikmeOranlariCL()
        {
            _kayitVarmi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        public Dictionary<string, object> DegisenObje
        {
            set { _degisenObje = value; }
            get { return _degisenObje; }
        }

        public long Id
        {
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
        }

        /// <summary>
        /// The setter checks nothing, so any int is recorded. SbtGecikmeTipiIslem.GecikmeTipiAdi
        /// returns an empty name for codes outside 1 to 4.
        /// </summary>
        public int GecikmeTipi
        {
            set { _gecikmeTipi = value; _kolonAdi = "GECIKMETIPI"; }
            get { return _gecikmeTipi; }
        }

        public DateTime? Tarih
        {
            set { _tarih = value; _kolonAdi = "TARIH"; }
            get { return _tarih; }
        }

        /// <summary>
        /// Same pattern as the other tracked properties in expanded form: the setter stores the
        /// date and leaves TARIHSONRAKI pending for SetDegisenler.
        /// </summary>
        public DateTime? TarihSonraki
        {
            get
            {
                return _tarihSonraki;
            }
            set
            {
                _tarihSonraki = value;
                _kolonAdi = "TARIHSONRAKI";
            }
        }

        /// <summary>
        /// Stored as decimal and recorded under ORAN; no range is enforced here.
        /// </summary>
        public decimal Oran
        {
            set { _oran = value; _kolonAdi = "ORAN"; }
            get { return _oran; }
        }

        public int AylikGunluk
        {
            set { _aylikGunluk = value; _kolonAdi = "AYLIKGUNLUK"; }
            get { return _aylikGunluk; }
        }

        public string LogIslemNo
        {
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
            get { return _logIslemNo; }
        }

        public long IlkKayitKullaniciId
        {
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
            get { return _ilkKayitKullaniciId; }
        }

        public long SonKayitKullaniciId
        {
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
            get { return _sonKayitKullaniciId; }
        }

        public DateTime? IlkKayitTarihi
        {
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
            get { return _ilkKayitTarihi; }
        }

        public DateTime? SonKayitTarihi
        {
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
            get { return _sonKayitTarihi; }
        }

        public long LinkId
        {
            set { _linkId = value; _kolonAdi = "LINKID"; }
            get { return _linkId; }
        }

        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Clears one column's value to null while keeping its key. For example, after Oran has
        /// been recorded, SetDegisenlerBosalt("oran") leaves ORAN -&gt; null. Unknown names are
        /// ignored.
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
        /// Steps in order: drop an old value for the pending column, add the new one if a column is
        /// pending, then empty the pending name so a stray later call stores nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Id is read from the field, not the dictionary, so the WHERE clause targets the current
        /// Id even if ID was never recorded as changed.
        /// </summary>
        public string GetUpdate()
        {
            string SS = "";
            SS = SqlVtIslem.GetUpdate(_degisenObje);

            SS = "Update " + _tabloAdi + " SET " + SS + " Where ID = " + _id.KentLong();
            return SS;
        }

        /// <summary>
        /// Only recorded columns appear; a value set on a property but never passed to
        /// SetDegisenler is missing from the insert.
        /// </summary>
        public string GetInsert()
        {
            string SS = "";
            SS = SqlVtIslem.GetInsert(_degisenObje);
            SS = "Insert INTO " + _tabloAdi + " " + SS;

            return SS;
        }

        public string GetLog()
        {
            string GetLog = SqlVtIslem.GetLog(_degisenObje);
            return GetLog;
        }
    }


    /// <summary>
    /// Plain holder of the six data values; assigning these properties records nothing and builds
    /// no SQL.
    /// </summary>
    public class SbtGecikmeOranlariTablo
    {
        public long Id
        {
            get;
            set;
        }

        public int GecikmeTipi
        {
            get;
            set;
        }

        public DateTime? Tarih
        {
            get;
            set;
        }

        public DateTime? TarihSonraki
        {
            get;
            set;
        }

        public decimal Oran
        {
            get;
            set;
        }

        public int AylikGunluk
        {
            get;
            set;
        }

    }
}
