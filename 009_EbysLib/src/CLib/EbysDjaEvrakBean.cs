/*
 * Holds one EBYSDJAEVRAK document row and builds an UPDATE from only the columns recorded since
 * the last clear. A column setter stores the value and names its column in _kolonAdi;
 * SetDegisenler then files its argument under that name in _degisenObje and clears the name.
 * Alongside the columns the bean carries data that never enters the update: the recording user's
 * full name, a metadata table, a metadata name-to-value map and an EbysBirimType instance.
 * GetUpdate and GetLog read _degisenObje when called, so clearing must come after both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One document of the digital archive (EBYSDJAEVRAK). EvrakBirimBilgisi, the metadata table and the
    /// metadata values (DjaUstVeriKolonVeri, column name to value) travel with it but are not its columns.
    /// </summary>
    [Serializable]
    public class EbysDjaEvrakBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        /// <summary>
        /// Holds at most one pending name; a column setter overwrites it and SetDegisenler empties
        /// it.
        /// </summary>
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        private string _evrakGuid = "";
        /// <summary>
        /// The nullable dates stay null until set; recording one passes whatever object
        /// SetDegisenler gets, null included.
        /// </summary>
        private DateTime? _islemTarihi;
        private long _evrakTipi;
        private long _ebysBirimId;
        private long _ebysArsivKlasorId;
        private long _ebysPersonelId;
        private string _ebysKurumAdi = "";
        private long _ebysSdpId;
        private string _konusu = "";
        private DateTime? _evrakTarihi;
        private string _evrakNo = "";
        private long _ebysBelgeTurId;
        private string _ozeti = "";
        private long _gelisTipi;
        private long _gizlilik;
        private long _aciliyet;
        private long _sayi;
        private long _sayiYili;
        private DateTime? _sayiTarihi;
        /// <summary>
        /// The time-of-day values are kept as strings, separate from their nullable date fields,
        /// and are recorded as whatever string SetDegisenler is given.
        /// </summary>
        private string _sayiSaati = "";
        private long _sayiAlanKullaniciId;
        private string _olusturmaSaati = "";
        private long _islemiBitirmeGonder;
        private DateTime? _islemiBitirmeGondermeTarihi;
        private string _islemiBitirmeGondermeSaati = "";
        private long _islemiBitirenKullaniciId;
        private DateTime? _arsivTarihi;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        /// <summary>
        /// Has no column key; its setter leaves _kolonAdi alone, so it cannot reach GetUpdate.
        /// </summary>
        private string _kayitYapanKullaniciAdiSoyadi = "";
        /// <summary>
        /// An unnamed table, unlike _dtEbysEvrak.
        /// </summary>
        private DataTable _dtEbysEvrakUstVeri = new DataTable();
        /// <summary>
        /// Maps metadata column names to values and is kept apart from _degisenObje:
        /// SetDegisenlerBosalt does not clear it and GetUpdate does not read it.
        /// </summary>
        private Dictionary<string, object> _djaUstVeriKolonVeri = new Dictionary<string, object>();
        /// <summary>
        /// Each bean creates its own instance, so EvrakBirimBilgisi is not null unless a caller
        /// assigns null.
        /// </summary>
        private EbysBirimType _evrakBirimBilgisi = new EbysBirimType();
        private string _sonucAciklama = "";
        private DataTable _dtEbysEvrak = new DataTable("EBYSDJAEVRAK");

        public EbysDjaEvrakBean()
        {
            // The field initializer already made an empty dictionary, so this clear changes
            // nothing on a new bean; it is the same reset that callers can use between updates.
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysEvrak { get { return _dtEbysEvrak; } set { _dtEbysEvrak = value; } }
        /// <summary>
        /// Id is recordable like any column, so Id = 9 followed by SetDegisenler(9) puts ID in the
        /// record and also moves the WHERE target to 9.
        /// </summary>
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        public string EvrakGuid { get { return _evrakGuid; } set { _evrakGuid = value; _kolonAdi = "EVRAKGUID"; } }
        public DateTime? IslemTarihi { get { return _islemTarihi; } set { _islemTarihi = value; _kolonAdi = "ISLEMTARIHI"; } }
        public long EvrakTipi { get { return _evrakTipi; } set { _evrakTipi = value; _kolonAdi = "EVRAKTIPI"; } }
        public long EbysBirimId { get { return _ebysBirimId; } set { _ebysBirimId = value; _kolonAdi = "EBYSBIRIMID"; } }
        public long EbysArsivKlasorId { get { return _ebysArsivKlasorId; } set { _ebysArsivKlasorId = value; _kolonAdi = "EBYSARSIVKLASORID"; } }
        public long EbysPersonelId { get { return _ebysPersonelId; } set { _ebysPersonelId = value; _kolonAdi = "EBYSPERSONELID"; } }
        public string EbysKurumAdi { get { return _ebysKurumAdi; } set { _ebysKurumAdi = value; _kolonAdi = "EBYSKURUMADI"; } }
        public long EbysSdpId { get { return _ebysSdpId; } set { _ebysSdpId = value; _kolonAdi = "EBYSSDPID"; } }
        public string Konusu { get { return _konusu; } set { _konusu = value; _kolonAdi = "KONUSU"; } }
        public DateTime? EvrakTarihi { get { return _evrakTarihi; } set { _evrakTarihi = value; _kolonAdi = "EVRAKTARIHI"; } }
        public string EvrakNo { get { return _evrakNo; } set { _evrakNo = value; _kolonAdi = "EVRAKNO"; } }
        public long EbysBelgeTurId { get { return _ebysBelgeTurId; } set { _ebysBelgeTurId = value; _kolonAdi = "EBYSBELGETURID"; } }
        /// <summary>
        /// Key is OZET.
        /// </summary>
        public string Ozeti { get { return _ozeti; } set { _ozeti = value; _kolonAdi = "OZET"; } }
        public long GelisTipi { get { return _gelisTipi; } set { _gelisTipi = value; _kolonAdi = "GELISTIPI"; } }
        public long Gizlilik { get { return _gizlilik; } set { _gizlilik = value; _kolonAdi = "GIZLILIK"; } }
        public long Aciliyet { get { return _aciliyet; } set { _aciliyet = value; _kolonAdi = "ACILIYET"; } }
        public long Sayi { get { return _sayi; } set { _sayi = value; _kolonAdi = "SAYI"; } }
        public long SayiYili { get { return _sayiYili; } set { _sayiYili = value; _kolonAdi = "SAYIYILI"; } }
        public DateTime? SayiTarihi { get { return _sayiTarihi; } set { _sayiTarihi = value; _kolonAdi = "SAYITARIHI"; } }
        public string SayiSaati { get { return _sayiSaati; } set { _sayiSaati = value; _kolonAdi = "SAYISAATI"; } }
        public long SayiAlanKullaniciId { get { return _sayiAlanKullaniciId; } set { _sayiAlanKullaniciId = value; _kolonAdi = "SAYIALANKULLANICIID"; } }
        /// <summary>
        /// Key is OLUSTURMASAAT.
        /// </summary>
        public string OlusturmaSaati { get { return _olusturmaSaati; } set { _olusturmaSaati = value; _kolonAdi = "OLUSTURMASAAT"; } }
        /// <summary>
        /// These four properties start with a lower-case i; their keys are ISLEMIBITIR,
        /// ISLEMIBITIRMETARIHI, ISLEMIBITIRMESAATI and ISLEMIBITIRENKULLANICIID.
        /// </summary>
        public long islemiBitirmeGonder { get { return _islemiBitirmeGonder; } set { _islemiBitirmeGonder = value; _kolonAdi = "ISLEMIBITIR"; } }
        public DateTime? islemiBitirmeGondermeTarihi { get { return _islemiBitirmeGondermeTarihi; } set { _islemiBitirmeGondermeTarihi = value; _kolonAdi = "ISLEMIBITIRMETARIHI"; } }
        public string islemiBitirmeGondermeSaati { get { return _islemiBitirmeGondermeSaati; } set { _islemiBitirmeGondermeSaati = value; _kolonAdi = "ISLEMIBITIRMESAATI"; } }
        public long islemiBitirenKullaniciId { get { return _islemiBitirenKullaniciId; } set { _islemiBitirenKullaniciId = value; _kolonAdi = "ISLEMIBITIRENKULLANICIID"; } }
        public DateTime? ArsivTarihi { get { return _arsivTarihi; } set { _arsivTarihi = value; _kolonAdi = "ARSIVTARIHI"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }
        /// <summary>
        /// From here on the setters name no column, so setting these between a column setter and
        /// SetDegisenler keeps the pending name.
        /// </summary>
        public string KayitYapanKullaniciAdiSoyadi { get { return _kayitYapanKullaniciAdiSoyadi; } set { _kayitYapanKullaniciAdiSoyadi = value; } }
        public DataTable DtEbysEvrakUstVeri { get { return _dtEbysEvrakUstVeri; } set { _dtEbysEvrakUstVeri = value; } }
        public Dictionary<string, object> DjaUstVeriKolonVeri { get { return _djaUstVeriKolonVeri; } set { _djaUstVeriKolonVeri = value; } }
        public EbysBirimType EvrakBirimBilgisi { get { return _evrakBirimBilgisi; } set { _evrakBirimBilgisi = value; } }

        /// <summary>
        /// Empties the recorded columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Empties only the recorded columns; the metadata map and all field values stay as
            // they are.
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but with a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // Nulling a recorded date, for example with SetDegisenlerBosalt("arsivtarihi"),
            // upper-cases the argument to ARSIVTARIHI and sets that entry to null, leaving the
            // ArsivTarihi property unchanged.
            _kolonAdi = _kolonAdi.ToUpperInvariant();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the setter that ran just before.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Example: ArsivTarihi = d; SetDegisenler(d) files d under ARSIVTARIHI, while a
            // following SetDegisenler(x) with no setter in between finds the name empty and
            // records nothing.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // The row chosen is the one whose ID matches the converted _id; the SET part is built
            // by SqlVtIslem.GetUpdate from the recorded entries.
            return "Update EBYSDJAEVRAK SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        public string GetLog()
        {
            // Shares its input with GetUpdate, so both describe the same change set when called
            // before a clear.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
