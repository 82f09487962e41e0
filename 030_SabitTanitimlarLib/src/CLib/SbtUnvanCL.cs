/*
 * Carries one row of SBTUNVAN and converts the columns marked as changed into update, insert and
 * log text. A property setter records which column it touched. SetDegisenler stores a value for
 * that column in the shared change dictionary and forgets the column name. Because the builders do
 * not clear the dictionary, the same object reused for another row carries old entries unless
 * SetDegisenlerBosalt() runs first.
 */
using Kent.Common;
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace SabitTanitimlar.Lib.CLib
{
    public class SbtUnvanCL
    {
        /// <summary>
        /// Flags kept only for callers; no method here branches on them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        private string _log = "";
        private string _sonucAciklama = "";
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTUNVAN";

        /// <summary>
        /// The change set all three builders read; it holds only what SetDegisenler or the
        /// DegisenObje setter put there.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object> { };

        public SbtUnvanCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        public Boolean KayitVarmi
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
        public Boolean KayitEdildimi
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
        public Boolean IptalEdildimi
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
      
        public String SonucAciklama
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

        public String Log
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

        public String TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }

        /// <summary>
        /// A replaced dictionary is used as is, including any keys that no setter of this class
        /// would produce.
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

        //--------------------
        // SBTUNVAN ALANLARI 
        private Int64 _id = 0;
        private Int64 _kodu = 0;
        private String _adi = "";
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0; 

        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Kodu
        {
            get { return _kodu; }
            // Stores the code and marks KODU; a second setter before SetDegisenler would overwrite
            // that mark.
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public Nullable<DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public Nullable<DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }
        //--------------------
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            // The column can be given in lower case, and it is matched after capitalizing with the
            // current culture.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records param under the column of the last setter; calling it twice after one setter
        /// records only the first value, because the name is reset after each call.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // A zero-length name means there is nothing to record, so the value is dropped.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _Update = "";
            _Update = SqlVtIslem.GetUpdate(_degisenObje);
            // Update for the row whose ID equals the _id field, with the SET list built from the
            // recorded columns.
            _Update = "Update " + _tabloAdi + " SET " + _Update + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _Update;
        }
        public string GetInsert()
        {
            string _Insert = "";
            _Insert = SqlVtIslem.GetInsert(_degisenObje);
            // The text after the table name comes from SqlVtIslem.GetInsert for the recorded
            // columns.
            _Insert = "Insert INTO " + _tabloAdi + " " + _Insert;
            return _Insert;
        }
        public string GetLog()
        {
            // Passes the recorded columns to SqlVtIslem.GetLog and returns its text unchanged.
            string _Log = SqlVtIslem.GetLog(_degisenObje);
            return _Log;
        }
    }
}
