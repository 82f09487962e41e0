/*
 * Holds one EBYSKURUMSIKKULLANILANLAR row and builds SQL from the columns a caller stages. Each
 * mapped setter stores its value and names a column in _kolonAdi. SetDegisenler records that
 * column with the value passed to it in _degisenObje and clears the name. GetUpdate, GetInsert and
 * GetLog turn the dictionary into text through SqlVtIslem. Callers set a property, call
 * SetDegisenler, repeat, then build the statement, with SetDegisenlerBosalt starting afresh.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CLib;
using System.Diagnostics.Eventing.Reader;
using BelmeRo.Lib.CIstek;
using System.Data.SqlClient;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Unlike the other beans alongside it, it is not marked Serializable and carries no DataTable.
    /// </summary>
    public class EbysKurumSikKullanimlaraBean
    {

        private Int64 _id = 0;
        private Int64 _kurumId = 0;
        private Int64 _kurumDagitimSablonId = 0;
        private Int64 _tur = 0;
        private Int64 _geregiBilgi = 0;
        private Int64 _ilkKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private bool _iptalEdildimi = false;
        private bool _kayitEdildimi = false;
        private bool _kayitVarmi = false;
        private Int64 _linkId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _sonKayitTarihi = null;
        private Int64 _sonKodu = 0;
        /// <summary>
        /// Change set keyed by the column names the setters write; its contents alone feed the Get
        /// methods.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private string _havaleAdres = "";
        /// <summary>
        /// Last column named by a mapped setter and not yet recorded; SetDegisenler reads it and
        /// clears it.
        /// </summary>
        private string _kolonAdi = "";
        private string _log = "";
        private ServisIstek _servisKontrol = new ServisIstek();
        private string _siraNo = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Read only through TabloAdi; the Get methods write their own literal table name.
        /// </summary>
        private string _tabloAdi = "EBYSKURUMSIKKULLANILANLAR";

        /// <summary>
        /// Starts with cleared flags, a fresh ServisIstek, SonKodu at zero and an empty change set.
        /// </summary>
        public EbysKurumSikKullanimlaraBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            this.IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            this.SonKodu = 0;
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

        /// <summary>
        /// Replacing it redirects every staging and Get method; null makes SetDegisenler and
        /// SetDegisenlerBosalt throw NullReferenceException.
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set
            {
                _degisenObje = value;
            }
        }

        /// <summary>
        /// The value also supplies GetUpdate's WHERE clause, so set it to the target row's key
        /// first.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        /// <summary>
        /// The staged key is EBYSKURUMID, not the property's name, so change-set keys follow the
        /// column text in each setter.
        /// </summary>
        public Int64 KurumID
        {
            get { return _kurumId; }
            set { _kurumId = value; _kolonAdi = "EBYSKURUMID"; }
        }

        public Int64 KurumDagitimSablonID
        {
            get { return _kurumDagitimSablonId; }
            set { _kurumDagitimSablonId = value; _kolonAdi = "EBYSKURUMDAGITIMSABLOMID"; }
        }

        public Int64 Tur
        {
            get { return _tur; }
            set { _tur = value; _kolonAdi = "TUR"; }
        }

        public string HavaleAdres
        {
            get { return _havaleAdres; }
            set { _havaleAdres = value; _kolonAdi = "HAVALEADRES"; }
        }

        public Int64 GeregiBilgi
        {
            get { return _geregiBilgi; }
            set { _geregiBilgi = value; _kolonAdi = "GEREGIBILGI"; }
        }

        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        public Int64 LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// This and the properties below leave _kolonAdi untouched and never enter the change set
        /// through SetDegisenler.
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

        /// <summary>
        /// Empties the change set, so the next statement starts with no columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Matches the name exactly as passed, e.g. "TUR". For a staged column it keeps the key
        /// with a null value; an unstaged name is ignored.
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
        /// Stores param under the pending column, replacing an earlier value, then clears the name.
        /// Example: Tur = 2 then SetDegisenler(2) stores TUR as 2. A second call without a setter
        /// adds nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Wraps SqlVtIslem's SET list in an UPDATE of EBYSKURUMSIKKULLANILANLAR for the row whose
        /// ID equals _id through ObjeDonustur.KentLong. The change set is kept.
        /// </summary>
        public string GetUpdate()
        {
            string _deger = "";
            _deger = SqlVtIslem.GetUpdate(_degisenObje);
            _deger = "Update EBYSKURUMSIKKULLANILANLAR SET " + _deger + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _deger;
        }

        /// <summary>
        /// Prefixes SqlVtIslem's insert body with the INSERT INTO clause, leaving the change set as
        /// is.
        /// </summary>
        public string GetInsert()
        {
            string _deger = "";
            _deger = SqlVtIslem.GetInsert(_degisenObje);
            _deger = "Insert INTO EBYSKURUMSIKKULLANILANLAR " + _deger;
            return _deger;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the staged columns.
        /// </summary>
        public string GetLog()
        {
            string _deger = SqlVtIslem.GetLog(_degisenObje);
            return _deger;
        }

    }
}
