/*
 * Tracks edits to one SBTBUTCEKODU row, whose code is text rather than a number, and renders them
 * through SqlVtIslem. Each data setter writes its field and names its column. SetDegisenler(param)
 * records that column with param in _degisenObje and clears the name, so setter and SetDegisenler
 * calls must alternate. GetUpdate and GetInsert build their statements on the table held in
 * _tabloAdi.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;
using BelmeRo.Lib.CIstek;



namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// Serializable, so pending and recorded changes travel with the instance.
    /// </summary>
    [Serializable]
    public class SbtButceKoduCL
    {


        /// <summary>
        /// Begins with flags cleared and no recorded changes.
        /// </summary>
        public SbtButceKoduCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #region Class Variables

        /// <summary>
        /// Null dates mean no value is stored.
        /// </summary>
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
		
        

        /// <summary>
        /// These flags and texts are only stored for callers; the class reads none of them.
        /// </summary>
        private bool _kayitVarmi = false;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        private bool _kayitEdildimi = false;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        private bool _iptalEdildimi = false;
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        private string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// The pending column from the last setter; SetDegisenler empties it after use.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTBUTCEKODU";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }


        /// <summary>
        /// Column-to-value map of recorded changes; recording a column twice keeps the last value.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new System.Collections.Generic.Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion

	

        #region XSD

        private long _id = 0;
        public long Id
        {
            get { return _id; }
            set { _id = value;_kolonAdi="ID"; }
        }

        /// <summary>
        /// Kodu is a string here, so an empty string is its unset value.
        /// </summary>
        private string _kodu = "";
        public string Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        private string _adi = "";
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        /// <summary>
        /// Recorded under the column BUTCEADI.
        /// </summary>
        private string _butceadi = "";
        public string Butceadi
        {
            get { return _butceadi; }
            set { _butceadi = value; _kolonAdi = "BUTCEADI"; }
        }

        private string _logIslemNo = "";
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }

        private long _ilkKayitKullaniciId = 0;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        private long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public System.Nullable<System.DateTime> IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public System.Nullable<System.DateTime> SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        private long _linkId = 0;
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        #endregion

	

        #region Methodes

        /// <summary>
        /// Drops all recorded changes.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Nulls the value of an already recorded column, using the parameter that hides the field;
        /// unknown names change nothing.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }

        }

        /// <summary>
        /// Example: Butceadi = "b" and then SetDegisenler("b") gives {BUTCEADI: "b"}, with any
        /// earlier BUTCEADI entry removed first.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length>0) 
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds the UPDATE on _tabloAdi with an ID filter from ObjeDonustur.KentLong(_id), so it
        /// reaches only the row whose Id was set.
        /// </summary>
        public string GetUpdate()
        {
            string update = "";
            update = SqlVtIslem.GetUpdate(_degisenObje);
            update = "Update " + _tabloAdi + " SET " + update + " Where ID = " + ObjeDonustur.KentLong(_id);
            return update;
        }
        /// <summary>
        /// Prefixes the insert text with the table name; _id is not consulted.
        /// </summary>
        public string GetInsert()
        {
            string insert = "";
            insert = SqlVtIslem.GetInsert(_degisenObje);
            insert = "Insert INTO " + _tabloAdi + " " + insert;
            return insert;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the current change set.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }
        #endregion

   }
}
