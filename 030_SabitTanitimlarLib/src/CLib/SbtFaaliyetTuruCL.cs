/*
 * Keeps one SBTFAALIYETTURU row (code, name and audit fields) together with a record of which
 * columns were changed, and builds SQL text from that record. Tracked setters leave their column
 * name pending. SetDegisenler moves the supplied value into the change dictionary under that name,
 * and GetInsert, GetUpdate and GetLog pass the dictionary to SqlVtIslem. KayitVarmi,
 * KayitEdildimi, IptalEdildimi, SonucAciklama and Log are plain status fields whose setters record
 * no column.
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
    public class SbtFaaliyetTuruCL
    {
        DateTime? _ilkKayitTarihi = null;
        DateTime? _sonKayitTarihi = null;
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Pending column name. Only the most recent tracked setter counts, so setting Kodu and
        /// then Adi before one SetDegisenler call records only ADI.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "SBTFAALIYETTURU";
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        long _id = 0;
        long _kodu = 0;
        string _adi = "";
        string _logIslemNo = "";
        long _ilkKayitKullaniciId = 0;
        long _sonKayitKullaniciId = 0;
        long _linkId = 0;

        public SbtFaaliyetTuruCL()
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

        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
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

        /// <summary>
        /// Replacing the dictionary swaps the whole change set. A null here would make
        /// SetDegisenler and the Get methods throw, since they use it without a check.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            set { _degisenObje = value; }
            get { return _degisenObje; }
        }

        /// <summary>
        /// Setting Id also marks ID as pending, so a following SetDegisenler puts ID into the
        /// change list. GetUpdate reads the field directly for its WHERE clause either way.
        /// </summary>
        public long Id
        {
            set { _id = value; _kolonAdi = "ID"; }
            get { return _id; }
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
        /// Keeps the column tracked but sets its value to null. For example,
        /// SetDegisenlerBosalt("adi") turns an ADI entry into ADI -&gt; null, and does nothing if
        /// ADI was never recorded.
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
        /// Removes any earlier value for the pending column before adding, so a repeated column
        /// keeps only the latest value. The pending name is cleared whether or not anything was
        /// stored.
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
        /// The table name is written out here and matches TabloAdi; the WHERE clause uses the Id
        /// field.
        /// </summary>
        public string GetUpdate()
        {
            string SS = "";
            SS = SqlVtIslem.GetUpdate(_degisenObje);

            SS = "Update SBTFAALIYETTURU SET " + SS + " Where ID = " + _id.KentLong();
            return SS;
        }

        public string GetInsert()
        {
            string SS = "";
            SS = SqlVtIslem.GetInsert(_degisenObje);
            SS = "Insert INTO SBTFAALIYETTURU " + SS;

            return SS;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the same changed columns that GetInsert and GetUpdate
        /// use.
        /// </summary>
        public string GetLog()
        {
            string GetLog = SqlVtIslem.GetLog(_degisenObje);
            return GetLog;
        }

    }
}
