/*
 * Holds one SBTBIRIMYONETIM row linking a SbtBirimSema record, a SbtBirim record and a parent, and
 * tracks the columns a caller changes. Every data setter stores its value and names its column in
 * _kolonAdi. SetDegisenler(param) then moves that name, paired with param, into _degisenObje and
 * clears it, so the order must be setter first, then SetDegisenler. GetUpdate, GetInsert and
 * GetLog read that dictionary through SqlVtIslem.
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
    /// Serializable, so the recorded changes and the pending column name are carried with a
    /// serialized instance.
    /// </summary>
    [Serializable]
    public class SbtBirimYonetimCL
    {


        /// <summary>
        /// Starts with all flags false and an empty change dictionary.
        /// </summary>
        public SbtBirimYonetimCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #region Class Variables

        private System.Nullable<System.DateTime> _ilkKayitTarihi;
        private System.Nullable<System.DateTime> _sonKayitTarihi;
		
        

        /// <summary>
        /// Stored flags and texts for callers; this class itself only resets the flags in the
        /// constructor.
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
        /// Name of the column awaiting SetDegisenler; empty when nothing is pending.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "SBTBIRIMYONETIM";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }


        /// <summary>
        /// Change set keyed by column name. The public setter can swap in another dictionary, which
        /// every method then uses.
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
        /// Records SBTBIRIMSEMAID when followed by SetDegisenler.
        /// </summary>
        private long _sbtBirimSemaId = 0;
        public long SbtBirimSemaId
        {
            get { return _sbtBirimSemaId; }
            set { _sbtBirimSemaId = value; _kolonAdi = "SBTBIRIMSEMAID"; }
        }
        private long _sbtBirimId = 0;
        public long SbtBirimId
        {
            get { return _sbtBirimId; }
            set { _sbtBirimId = value; _kolonAdi = "SBTBIRIMID"; }
        }
        private long _paranetId = 0;
        /// <summary>
        /// The column recorded for ParanetId is PARENTID, which is the key SqlVtIslem receives.
        /// </summary>
        public long ParanetId
        {
            get { return _paranetId; }
            set { _paranetId = value; _kolonAdi = "PARENTID"; }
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
        /// Empties the change set; the constructor relies on it.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps the column key but nulls its value, using the argument rather than the hidden
        /// field. It does nothing when the column was never recorded.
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
        /// Replaces or adds the pending column with param, skipping the add when no name is
        /// pending. Example: SbtBirimId = 12 and then SetDegisenler(12) gives {SBTBIRIMID: 12}.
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
        /// Produces an UPDATE for SBTBIRIMYONETIM covering only recorded columns, filtered on ID
        /// converted from _id by ObjeDonustur.KentLong.
        /// </summary>
        public string GetUpdate()
        {
            string update = "";
            update = SqlVtIslem.GetUpdate(_degisenObje);
            update = "Update SBTBIRIMYONETIM SET " + update + " Where ID = " +  ObjeDonustur.KentLong(_id) ;
            return update;
        }
        /// <summary>
        /// Produces the insert text from the recorded columns; _id is used only when ID itself was
        /// recorded.
        /// </summary>
        public string GetInsert()
        {
            string insert = "";
            insert = SqlVtIslem.GetInsert(_degisenObje);
            insert = "Insert INTO SBTBIRIMYONETIM " + insert;
            return insert;
        }

        /// <summary>
        /// Hands the change set to SqlVtIslem.GetLog and returns the result.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }
        #endregion

   }
}
