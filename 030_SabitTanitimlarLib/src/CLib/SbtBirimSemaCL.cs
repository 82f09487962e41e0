/*
 * Holds one SBTBIRIMSEMA row, including its dates, an Aktif number and council decision fields,
 * and collects the columns a caller changes. Setting any data property remembers its column name,
 * and the next SetDegisenler(param) call records that name with param in _degisenObje. It then
 * clears the name, so each setter must be followed by its own SetDegisenler call. GetUpdate and
 * GetInsert build statements for SBTBIRIMSEMA from that dictionary through SqlVtIslem, and GetLog
 * returns SqlVtIslem's log text for it.
 */
using System;
using BelmeRo.Lib.Vt;
using Kent.Common;
using System.Collections.Generic;
using System.ServiceModel;
using BelmeRo.Lib.CIstek;



namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// Marked Serializable, so its fields, including the change dictionary and the pending column
    /// name, go along when an instance is serialized.
    /// </summary>
    [Serializable]
    public class SbtBirimSemaCL
    {


        /// <summary>
        /// Resets the status flags and empties the change dictionary, leaving no pending changes.
        /// </summary>
        public SbtBirimSemaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #region Class Variables

        /// <summary>
        /// Nullable backing fields for the four date properties; null stands for no date.
        /// </summary>
        private System.Nullable<System.DateTime> _tarihi;
		private System.Nullable<System.DateTime> _meclisKararTarihi;
        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
		
        

        /// <summary>
        /// Status flags and text that only store what callers put in them; no method here reads
        /// them.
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
        private string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Holds the column name set by the last setter until SetDegisenler consumes it. Calling a
        /// getter leaves it unchanged.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTBIRIMSEMA";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }


        /// <summary>
        /// Keyed by column name, so a column appears at most once; recording it again replaces the
        /// value.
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
            // Even the key column is recorded when SetDegisenler follows this setter, which puts
            // ID into the generated column list.
            set { _id = value;_kolonAdi="ID"; }
        }

        private long _kodu = 0;
        public long Kodu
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
        public System.Nullable<System.DateTime> Tarihi
        {
            get { return _tarihi; }
            set { _tarihi = value; _kolonAdi = "TARIHI"; }
        }
        /// <summary>
        /// Stored as an int and recorded under AKTIF; this class places no range limit on it.
        /// </summary>
        private int aktif = 0;
        public int Aktif
        {
            get { return aktif; }
            set { aktif = value; _kolonAdi = "AKTIF"; }
        }
		
        /// <summary>
        /// Recorded under MECLISKARARTARIHI; assigning null still marks the column, and a following
        /// SetDegisenler(null) stores a null value for it.
        /// </summary>
        public System.Nullable<System.DateTime> MeclisKararTarihi
        {
            get { return _meclisKararTarihi; }
            set { _meclisKararTarihi = value; _kolonAdi = "MECLISKARARTARIHI"; }
        }
        private string _meclisKararNo = "";
        public string MeclisKararNo
        {
            get { return _meclisKararNo; }
            set { _meclisKararNo = value; _kolonAdi = "MECLISKARARNO"; }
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
        /// Discards every recorded column, for example after a statement has been built and run.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column's key but sets its value to null, using the argument rather than
        /// the pending field it hides. Names not present are ignored.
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
        /// Removes any earlier entry for the pending column and adds param under it when a name is
        /// pending. Example: Kodu = 7 and then SetDegisenler(7) yields {KODU: 7}, and the name is
        /// cleared afterwards.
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
        /// Joins SqlVtIslem's SET fragment with an ID condition built from _id through
        /// ObjeDonustur.KentLong, so the Id must be loaded before this is called.
        /// </summary>
        public string GetUpdate()
        {
            string update = "";
            update = SqlVtIslem.GetUpdate(_degisenObje);
            update = "Update SBTBIRIMSEMA SET " + update + " Where ID = " +  ObjeDonustur.KentLong(_id) ;
            return update;
        }
        /// <summary>
        /// Builds the insert text for SBTBIRIMSEMA from the same dictionary without any ID
        /// condition.
        /// </summary>
        public string GetInsert()
        {
            string insert = "";
            insert = SqlVtIslem.GetInsert(_degisenObje);
            insert = "Insert INTO SBTBIRIMSEMA " + insert;
            return insert;
        }

        /// <summary>
        /// Passes the change dictionary to SqlVtIslem.GetLog and returns its text unchanged.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }
        #endregion

   }
	
}
