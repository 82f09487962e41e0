/*
 * Holds one EBYSPERSONELSDPYETKI row and records which columns have changed so that update, insert
 * and log text can be built from them. Each column setter, such as EbysSdpId or KayitTip, stores
 * its value and names its column in a pending slot. SetDegisenler then copies that name, with the
 * value passed to it, into the change map and clears the slot. GetUpdate, GetInsert and GetLog
 * hand the map to SqlVtIslem and prefix the literal table name. A DataTable property sits beside
 * this and is separate from the change tracking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Ebys.Lib.CLib
{
    public class EbysPersonelSdpYetkiBean
    {

        /// <summary>
        /// Every status flag starts false, SonKodu starts at zero, and the change map starts empty,
        /// so nothing is pending until a setter and SetDegisenler have both run.
        /// </summary>
        public EbysPersonelSdpYetkiBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            SonKodu = 0;
            SetDegisenlerBosalt();
        }

        private long _id;
        private long _ebysSdpID;
        private long _ebysPersonelID;
        private long _kayitTip;
        private long _ilkKayitKullaniciId;
        private Nullable<DateTime> _ilkKayitTarihi;
        private bool _iptalEdildimi;
        private bool _kayitEdildimi;
        private bool _kayitVarmi;
        private long _linkId;
        private long _sonKayitKullaniciId;
        private Nullable<DateTime> _sonKayitTarihi;
        private long _sonKodu;
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Pending column name, filled by the most recent column setter and emptied by
        /// SetDegisenler. Setters for flags, SiraNo or SonucAciklama do not touch it, so a value
        /// passed after them goes to the last column that was set.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        private string _tabloAdi = "EBYSPERSONELSDPYETKI";
        /// <summary>
        /// Built empty with the table's name. It is reachable and replaceable through
        /// DtEbysPersonelSdpYetki and plays no part in the change map or the query builders.
        /// </summary>
        private System.Data.DataTable dtEbysPersonelSdpYetki = new DataTable("EBYSPERSONELSDPYETKI");//Grid datasource
        public bool KayitVarmi
        { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi
        { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        { get { return _servisKontrol; } set { _servisKontrol = value; } }
        public string Log
        { get { return _log; } set { _log = value; } }
        public long SonKodu { get { return _sonKodu; } set { _sonKodu = value; } }
        public string TabloAdi
        { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje
        { get { return _degisenObje; } set { _degisenObje = value; } }
        public long Id
        { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public long EbysPersonelId
        { get { return _ebysPersonelID; } set { _ebysPersonelID = value; _kolonAdi = "EBYSPERSONELID"; } }

        public long EbysSdpId
        { get { return _ebysSdpID; } set { _ebysSdpID = value; _kolonAdi = "EBYSSDPID"; } }

        public long KayitTip
        { get { return _kayitTip; } set { _kayitTip = value; _kolonAdi = "KAYITTIP"; } }
        public long IlkKayitKullaniciId
        { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public long SonKayitKullaniciId
        { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public Nullable<DateTime> IlkKayitTarihi
        { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public Nullable<DateTime> SonKayitTarihi
        { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId
        { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// This setter names no column, so the flag never reaches the change map through
        /// SetDegisenler.
        /// </summary>
        public bool IptalEdildimi
        { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SiraNo
        { get { return _siraNo; } set { _siraNo = value; } }
        public string SonucAciklama
        { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysPersonelSdpYetki { get { return dtEbysPersonelSdpYetki; } set { dtEbysPersonelSdpYetki = value; } }
        #region OZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        //ÖZEL FONKSIYONLARIMIZ
        //---------------------------------------------------
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// Resets one recorded column to null and keeps its key in the map. A name not already
        /// present is ignored. The argument is upper-cased first, so kayittip matches KAYITTIP. It
        /// hides the field, so the pending slot is unchanged.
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
        /// Expects a column setter just before it. Example: KayitTip = 2 followed by
        /// SetDegisenler(2) stores KAYITTIP = 2. Calling SetDegisenler again straight after does
        /// nothing, because the slot is now empty and the length check skips the add.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        public string GetUpdate()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Targets the row by the Id field's value at call time, so changing Id after recording
            // columns changes which row the statement addresses.
            _sorgu = "Update EBYSPERSONELSDPYETKI SET " + _sorgu +
              " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString() +
              "";
            return _sorgu;
        }

        public string GetInsert()
        {
            string _sorgu = "";
            _sorgu = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            _sorgu = "Insert INTO EBYSPERSONELSDPYETKI" + _sorgu;
            return _sorgu;
        }
        public string GetLog()
        {
            // Works only from the change map. The local variable hides the field, so the Log
            // property keeps its old value.
            string _log = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _log;
        }
        #endregion
    }

}
