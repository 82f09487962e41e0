/*
 * Holds one row of the SBTEKTAKKUKVERGIKALEMI table in memory and turns the columns changed on it
 * into SQL text. Each tracked property setter stores its value and leaves its column name pending.
 * A following SetDegisenler call files the given value under that name in the change dictionary
 * and clears the pending name. GetInsert, GetUpdate and GetLog hand that dictionary to SqlVtIslem,
 * so they see only columns recorded this way. Callers therefore pair every tracked setter with
 * SetDegisenler, and clear the dictionary between separate saves, because old entries stay until
 * removed.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib;
using BelmeRo.Lib.Vt;
using System.Data.SqlClient;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtEkTahakkukVergiKalemiCL
    {
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        bool _kayitVarmi = false;
        string _log = "";
        /// <summary>
        /// Column name left by the last tracked setter. It waits for SetDegisenler and goes back to
        /// empty once that call has used it.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "SBTEKTAKKUKVERGIKALEMI";

        /// <summary>
        /// Changed columns keyed by upper-case column name, one entry per column, so a later value
        /// for the same column replaces the earlier one.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        long _beyanTipi = 0;
        string _beyanTipiAdi = "";
        long _sbtVergiKalemiId = 0;
        SbtVergiKalemiCL _vergiKalemi = new SbtVergiKalemiCL();
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;
        bool _iptalOnayi = false;

        public SbtEkTahakkukVergiKalemiCL()
        {
            _kayitVarmi = false;
            _iptalOnayi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public bool IptalOnayi
        {
            get { return _iptalOnayi; }
            set { _iptalOnayi = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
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
        /// Besides recording BEYANTIPI, the setter refreshes BeyanTipiAdi from GelirBeyanTipleri,
        /// so the name follows every new type value.
        /// </summary>
        public long BeyanTipi
        {
            set { _beyanTipi = value; _kolonAdi = "BEYANTIPI"; _beyanTipiAdi = new GelirBeyanTipleri().GelirBeyanTipiAdi(_beyanTipi.KentInt()); }
            get { return _beyanTipi; }
        }

        /// <summary>
        /// Display name only: its setter records no column, and a value written here is overwritten
        /// the next time BeyanTipi is set.
        /// </summary>
        public string BeyanTipiAdi
        {
            set { _beyanTipiAdi = value; }
            get { return _beyanTipiAdi; }
        }

        public long SbtVergiKalemiId
        {
            set { _sbtVergiKalemiId = value; _kolonAdi = "SBTVERGIKALEMIID"; }
            get { return _sbtVergiKalemiId; }
        }

        /// <summary>
        /// Linked tax item object; its setter records no column, so only SbtVergiKalemiId can reach
        /// the SQL.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemi
        {
            set { _vergiKalemi = value; }
            get { return _vergiKalemi; }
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
        /// Sets an already tracked column back to null without dropping its key, after upper-casing
        /// the name. A name not in the dictionary is left alone. The parameter hides the field, so
        /// any pending column name stays.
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
        /// Example: setting SbtVergiKalemiId = 7 and then calling SetDegisenler(7) stores
        /// SBTVERGIKALEMIID -&gt; 7. Called with no pending name, it adds nothing.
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
        /// The SET list comes from SqlVtIslem.GetUpdate over the changed columns, and the row is
        /// picked by the Id field, so Id must hold the row's key before this call.
        /// </summary>
        public string GetUpdate()
        {
            string SS = "";
            SS = SqlVtIslem.GetUpdate(_degisenObje);

            SS = "Update " + _tabloAdi + " SET " + SS + " Where ID = " + _id.KentLong();
            return SS;
        }

        /// <summary>
        /// Builds the insert from the changed columns only; columns never passed through
        /// SetDegisenler are absent from it.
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
}
