/*
 * Holds one row of the BVKTAHAKKUKIPTALBASLIK table in memory and builds SQL text from only the
 * columns a caller marks as changed. Each column setter stores its value and leaves that column's
 * name pending. A following SetDegisenler(value) call moves the pending name and the given value
 * into the change dictionary, then clears the name. GetUpdate and GetInsert pass that dictionary
 * to SqlVtIslem and wrap the result with the table name, and updates also get a WHERE on the
 * current Id. GetLog returns SqlVtIslem's text as it is, and SetDegisenlerBosalt empties the
 * dictionary or nulls one entry between statements.
 */
using System;
using System.Collections.Generic;

namespace BireyKurum.Lib.CLib
{
    public class BvkTahakkukIptalBaslikCL
    {
        /// <summary>
        /// These status flags, like the two below, are only exposed to callers; no method in this
        /// class reads them or changes them after the constructor.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        /// <summary>
        /// Free-text slots for callers; nothing in this class writes them except their own setters.
        /// </summary>
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// Column name left pending by the last column setter; SetDegisenler uses it and resets it
        /// to empty. It holds only one name, so setting two properties before calling SetDegisenler
        /// records only the second.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Can be replaced through TabloAdi, and whatever it holds is joined as-is into the text
        /// that GetUpdate and GetInsert build.
        /// </summary>
        private string _tabloAdi = "BVKTAHAKKUKIPTALBASLIK"; // Tablonun adı
        /// <summary>
        /// Change set mapping upper-case column name to the value passed to SetDegisenler; it holds
        /// only explicitly recorded columns, so a generated statement covers just those, not every
        /// property.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// Backing values for the columns; their defaults (0, empty string, null dates) never reach
        /// the change set unless a caller records them.
        /// </summary>
        private long _id = 0;
        private int _yili = 0;
        private long _islemNo = 0;
        private long _sicilId = 0;
        private int _bolumTipi = 0;
        private DateTime? _iptalTarihi;
        private string _iptalAciklama = "";
        private DateTime? _duzenlemeTarihi;
        private long _duzenleyenKullaniciId = 0;
        private string _duzenleyenKullaniciAdi = "";
        private DateTime? _duzenlemeVtTarihi;
        private int _onayDurumu = 0;
        private DateTime? _onayTarihi;
        private int _cezaPesinOdemeIndirimi = 0;
        private long _tahakkukDetayIdPesinOdemeCeza = 0;
        private long _tahsilatMakbuzBaslikIdPesinOdemeCeza = 0;
        private long _onayKullaniciId = 0;
        private string _onayKullaniciAdi = "";
        private DateTime? _onayVtTarihi;
        private int _reddedildimi = 0;
        private string _reddemeAciklama = "";
        private int _onayiptaldurumu = 0;
        private string _onayiptalAciklama = "";
        private int _topluIptal6736 = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        /// <summary>
        /// The dictionary is already empty from its initializer, so on a new object the clear
        /// changes nothing; every flag starts false.
        /// </summary>
        public BvkTahakkukIptalBaslikCL()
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
            set { _tabloAdi = value; }
        }

        /// <summary>
        /// Hands out the live dictionary rather than a copy, so caller edits go straight into the
        /// statements; assigning null makes SetDegisenler and both SetDegisenlerBosalt overloads
        /// throw.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// This value is also what GetUpdate puts in its WHERE clause, and it is read from the
        /// field even when ID was never recorded with SetDegisenler; recording it also adds ID to
        /// the changed columns.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public int Yili
        {
            get { return _yili; }
            set { _yili = value; _kolonAdi = "YILI"; }
        }
        public long IslemNo
        {
            get { return _islemNo; }
            set { _islemNo = value; _kolonAdi = "ISLEMNO"; }
        }
        public long SicilId
        {
            get { return _sicilId; }
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        public int BolumTipi
        {
            get { return _bolumTipi; }
            set { _bolumTipi = value; _kolonAdi = "BOLUMTIPI"; }
        }
        public DateTime? IptalTarihi
        {
            get { return _iptalTarihi; }
            set { _iptalTarihi = value; _kolonAdi = "IPTALTARIHI"; }
        }
        public string IptalAciklama
        {
            get { return _iptalAciklama; }
            set { _iptalAciklama = value; _kolonAdi = "IPTALACIKLAMA"; }
        }
        public DateTime? DuzenlemeTarihi
        {
            get { return _duzenlemeTarihi; }
            set { _duzenlemeTarihi = value; _kolonAdi = "DUZENLEMETARIHI"; }
        }
        public long DuzenleyenKullaniciId
        {
            get { return _duzenleyenKullaniciId; }
            set { _duzenleyenKullaniciId = value; _kolonAdi = "DUZENLEYENKULLANICIID"; }
        }
        /// <summary>
        /// Unlike the column setters, this one leaves the pending column name untouched, so the
        /// value has no column of its own and a following SetDegisenler records under whatever name
        /// was already pending, or records nothing.
        /// </summary>
        public string DuzenleyenKullaniciAdi
        {
            get { return _duzenleyenKullaniciAdi; }
            set { _duzenleyenKullaniciAdi = value; }
        }
        public DateTime? DuzenlemeVtTarihi
        {
            get { return _duzenlemeVtTarihi; }
            set { _duzenlemeVtTarihi = value; _kolonAdi = "DUZENLEMEVTTARIHI"; }
        }
        public int OnayDurumu
        {
            get { return _onayDurumu; }
            set { _onayDurumu = value; _kolonAdi = "ONAYDURUMU"; }
        }
        public DateTime? OnayTarihi
        {
            get { return _onayTarihi; }
            set { _onayTarihi = value; _kolonAdi = "ONAYTARIHI"; }
        }
        public int CezaPesinOdemeIndirimi
        {
            get { return _cezaPesinOdemeIndirimi; }
            set { _cezaPesinOdemeIndirimi = value; _kolonAdi = "CEZAPESINODEMEINDIRIMI"; }
        }
        public long TahakkukDetayIdPesinOdemeCeza
        {
            get { return _tahakkukDetayIdPesinOdemeCeza; }
            // The column name here is not the property name upper-cased, so any dictionary key for
            // this value, such as one passed to SetDegisenlerBosalt(string), must use this exact
            // string.
            set { _tahakkukDetayIdPesinOdemeCeza = value; _kolonAdi = "BVKTAHAKKUKDETAYIDPESINODMCEZA"; }
        }
        public long TahsilatMakbuzBaslikIdPesinOdemeCeza
        {
            get { return _tahsilatMakbuzBaslikIdPesinOdemeCeza; }
            set { _tahsilatMakbuzBaslikIdPesinOdemeCeza = value; _kolonAdi = "BVKTAHSILATMAKBUZBASLIKIDPOC"; }
        }
        public long OnayKullaniciId
        {
            get { return _onayKullaniciId; }
            set { _onayKullaniciId = value; _kolonAdi = "ONAYLAYANKULLANICIID"; }
        }
        /// <summary>
        /// Like DuzenleyenKullaniciAdi, this setter names no column and keeps the pending name as
        /// it was.
        /// </summary>
        public string OnayKullaniciAdi
        {
            get { return _onayKullaniciAdi; }
            set { _onayKullaniciAdi = value; }
        }
        public DateTime? OnayVtTarihi
        {
            get { return _onayVtTarihi; }
            set { _onayVtTarihi = value; _kolonAdi = "ONAYVTTARIHI"; }
        }
        public int Reddedildimi
        {
            get { return _reddedildimi; }
            set { _reddedildimi = value; _kolonAdi = "REDDEDILDIMI"; }
        }
        public string ReddemeAciklama
        {
            get { return _reddemeAciklama; }
            set { _reddemeAciklama = value; _kolonAdi = "REDDEMEACIKLAMA"; }
        }
        public int OnayIptalDurumu
        {
            get { return _onayiptaldurumu; }
            set { _onayiptaldurumu = value; _kolonAdi = "ONAYIPTALDURUMU"; }
        }
        public string OnayIptalAciklama
        {
            get { return _onayiptalAciklama; }
            set { _onayiptalAciklama = value; _kolonAdi = "ONAYIPTALACIKLAMA"; }
        }
        public int TopluIptal6736
        {
            get { return _topluIptal6736; }
            set { _topluIptal6736 = value; _kolonAdi = "TOPLUIPTAL6736"; }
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
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Empties the whole change set; call it between statements so that columns recorded for an
        /// earlier save are not written again.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Sets one already recorded column to null but keeps it, so it still appears in the next
        /// statement with a null value; an unrecorded column stays absent. The parameter hides the
        /// field of the same name, so the pending column is not affected, and a null argument
        /// throws at ToUpper.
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
        /// Records the pending column with param, which does not have to equal the property's
        /// value. Example: after IptalAciklama = "x", SetDegisenler("x") stores IPTALACIKLAMA -&gt;
        /// "x" and empties the pending name, so a second call with no setter in between adds
        /// nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Upper-casing keeps keys in the same form as the upper-cased lookups in
            // SetDegisenlerBosalt(string).
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first means a column recorded twice keeps the latest value instead of Add
            // throwing on the duplicate key; the length check below skips the call when no setter
            // has named a column.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _durum = "";
            _durum = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // Example: with Id 42 this yields "Update BVKTAHAKKUKIPTALBASLIK SET <text from
            // SqlVtIslem.GetUpdate> Where ID = 42", where the Id goes through KentLong before
            // ToString.
            _durum = "Update " + _tabloAdi + " SET " + _durum + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
            return _durum;
        }
        public string GetInsert()
        {
            string _durum = "";
            _durum = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            // Only the table name is added here; everything after it comes from
            // SqlVtIslem.GetInsert for the recorded columns.
            _durum = "Insert INTO " + _tabloAdi + " " + _durum;
            return _durum;
        }

        public string GetLog()
        {
            // Passes back SqlVtIslem's text for the change set with no table name or Id added.
            string _durum = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);
            return _durum;
        }

    }



}
