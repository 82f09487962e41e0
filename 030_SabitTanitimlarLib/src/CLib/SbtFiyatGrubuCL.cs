/*
 * Represents one SBTFIYATGRUBU row, whose data is a region id, a code and a name plus audit
 * fields, and tracks which of its columns were changed so SQL text can be built from them. Each
 * tracked setter records its column name; SetDegisenler then stores a value under it and clears
 * the name. The change dictionary feeds SqlVtIslem for insert, update and log text, so only
 * columns recorded this way appear there.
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
    public class SbtFiyatGrubuCL
    {
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        string _kolonAdi = "";
        string _tabloAdi = "SBTFIYATGRUBU";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        long _bolgeId = 0;
        /// <summary>
        /// Region object; its setter records no column, so only BolgeId reaches the SQL.
        /// </summary>
        SbtBolgeCL _bolge = new SbtBolgeCL();
        long _kodu = 0;
        string _adi = "";
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;

        public SbtFiyatGrubuCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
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

        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Replacing the dictionary swaps the whole change set. The new one must not be null, as
        /// SetDegisenler and the Get methods use it without a check.
        /// </summary>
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
        /// The column recorded for this property is SBTBOLGEID, not BOLGEID, so a caller adding
        /// entries to DegisenObje by hand must use that name.
        /// </summary>
        public long BolgeId
        {
            set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; }
            get { return _bolgeId; }
        }

        public SbtBolgeCL Bolge
        {
            set { _bolge = value; }
            get { return _bolge; }
        }

        public long Kodu
        {
            set { _kodu = value; _kolonAdi = "KODU"; }
            get { return _kodu; }
        }

        public string Adi
        {
            set { _adi = value; _kolonAdi = "ADI"; }
            get { return _adi; }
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
        /// The parameter name hides the field, so this overload neither reads nor clears the
        /// pending column. It only nulls the value of a column already present, after upper-casing
        /// the given name.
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
        /// Expected use: Kodu = 3 followed by SetDegisenler(3), which leaves KODU -&gt; 3 in the
        /// dictionary. If SetDegisenler runs again with no setter in between, the pending name is
        /// empty and nothing is stored.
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
        /// Update text for the row whose key is in the Id field, with the SET part taken from
        /// SqlVtIslem. The table name is written inline and equals TabloAdi.
        /// </summary>
        public string GetUpdate()
        {
            string SS = "";
            SS = SqlVtIslem.GetUpdate(_degisenObje);

            SS = "Update SBTFIYATGRUBU SET " + SS + " Where ID = " + _id.KentLong();
            return SS;
        }

        /// <summary>
        /// Insert text for SBTFIYATGRUBU from the recorded columns only. Call SetDegisenlerBosalt
        /// afterwards if the same object will record a new set of changes.
        /// </summary>
        public string GetInsert()
        {
            string SS = "";
            SS = SqlVtIslem.GetInsert(_degisenObje);
            SS = "Insert INTO SBTFIYATGRUBU " + SS;

            return SS;
        }

        public string GetLog()
        {
            string GetLog = SqlVtIslem.GetLog(_degisenObje);
            return GetLog;
        }
    }
}
