/*
 * Holds one EBYSSDPSIKKULLANILANLAR row and builds UPDATE or INSERT text from the columns the
 * caller records as changed. A tracked setter stores its value and names its column. The
 * SetDegisenler call after it copies the value passed to it into the change dictionary. GetUpdate,
 * GetInsert and GetLog use only that dictionary. EbysSdpSikKullanimlaraType pairs one bean with
 * outcome fields and two DataSets.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Kent.Common;
using System.Data.OleDb;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Keeps no DataTable; the column values, the change dictionary and the pending column name are
    /// its whole state.
    /// </summary>
    public class EbysSdpSikKullanimlaraBean
    {
        #region Variables
        /// <summary>
        /// Row key; GetUpdate always uses it in the WHERE clause.
        /// </summary>
        private Int64 _id;
        private Int64 _sdpId;
        private Int64 _tur;
        private Int64 _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private bool _iptalEdildimi;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private Int64 _linkId;
        private Int64 _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private Int64 _sonKodu;
        /// <summary>
        /// Maps column name to value for each change recorded since the last clear; the generated
        /// text reads only this.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Column of the most recent tracked setter. SetDegisenler consumes it and resets it to
        /// empty, so only the last setter before each call counts.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Same text as the literal in GetUpdate and GetInsert; changing one alone makes TabloAdi
        /// disagree with the SQL.
        /// </summary>
        private string _tabloAdi = "EBYSSDPSIKKULLANILANLAR";
        #endregion

        #region Constructor
        /// <summary>
        /// Clears the flags and result code and empties the change dictionary, so nothing is
        /// pending at the start.
        /// </summary>
        public EbysSdpSikKullanimlaraBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }
        #endregion

        #region Bean Uzantıları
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
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public Int64 SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Also marks ID as pending, so SetDegisenler right after adds ID to the generated column
        /// list.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        
        /// <summary>
        /// Records under EBYSSDPID, not under the property name. SdpID = 9 followed by
        /// SetDegisenler(9) stores EBYSSDPID → 9.
        /// </summary>
        public Int64 SdpID
        {
            get { return _sdpId; }
            set
            {
                _sdpId = value;
                _kolonAdi = "EBYSSDPID";
            }
        }
        public Int64 Tur
        {
            get { return _tur; }
            set
            {
                _tur = value;
                _kolonAdi = "TUR";
            }
        }
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        /// <summary>
        /// Untracked: the pending column is left as it was, so SetDegisenler after this records
        /// under the previous column, or records nothing.
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        #endregion

        #region Bean Fonks.
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Sets an existing entry to null and keeps it; a column not in the dictionary is not
        /// added. The parameter hides the pending-column field.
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
        /// Call straight after a tracked setter, passing the value to store. The stored value is
        /// param, not the property.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            // Removing first lets a re-recorded column keep its newest value, since Dictionary.Add
            // throws on existing keys.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // Nothing is added when no tracked setter ran since the last call.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Reset so that a repeated call without a new setter records nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// For _id 12 and fragment F, this returns "Update EBYSSDPSIKKULLANILANLAR SET F Where ID =
        /// 12", joined as plain text.
        /// </summary>
        public string GetUpdate()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetUpdate(_degisenObje);
            sonuc = "Update " + "EBYSSDPSIKKULLANILANLAR" + " SET " + sonuc + " Where ID = " + ObjeDonustur.KentLong(_id);
            return sonuc;
        }
        /// <summary>
        /// Puts "Insert INTO EBYSSDPSIKKULLANILANLAR " in front of SqlVtIslem.GetInsert's text for
        /// the recorded columns.
        /// </summary>
        public string GetInsert()
        {
            string sonuc = "";
            sonuc = SqlVtIslem.GetInsert(_degisenObje);
            sonuc = "Insert INTO " + "EBYSSDPSIKKULLANILANLAR" + " " + sonuc;
            return sonuc;
        }
        /// <summary>
        /// Returns SqlVtIslem.GetLog's text for the dictionary; Log is left unchanged.
        /// </summary>
        public string GetLog()
        {
            string sonuc = SqlVtIslem.GetLog(_degisenObje);
            return sonuc;
        }
        #endregion
    }
    /// <summary>
    /// Carries one bean with the outcome flag and text, a ServisIstek and two DataSets; it has no
    /// list and no arama fields.
    /// </summary>
    public class EbysSdpSikKullanimlaraType
    {
        public EbysSdpSikKullanimlaraBean EbysSdpSikullanimalarBilgisi = new EbysSdpSikKullanimlaraBean();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet grid = new DataSet();
        public DataSet gridListe = new DataSet();
        /// <summary>
        /// Replaces the bean and ServisIstek the field initialisers already created.
        /// </summary>
        public EbysSdpSikKullanimlaraType()
        {
            this.EbysSdpSikullanimalarBilgisi = new EbysSdpSikKullanimlaraBean();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
