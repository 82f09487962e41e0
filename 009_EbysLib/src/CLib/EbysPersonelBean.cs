/*
 * Holds one row of the EBYSPERSONEL table and produces UPDATE and INSERT text that contains just
 * the columns the caller has recorded. A column setter stores its value and leaves the column name
 * in _kolonAdi. SetDegisenler then files the value passed to it under that name in _degisenObje
 * and empties _kolonAdi. GetUpdate, GetInsert and GetLog pass the map to SqlVtIslem. Because
 * _kolonAdi is a single slot shared by all setters, each setter must be followed by its own
 * SetDegisenler call before another tracked setter runs, or the earlier column is lost.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// Serializable, so the pending change map, the pending column name and the DataTables and
    /// DataSet are all part of the serialized state.
    /// </summary>
    [Serializable]
    public class EbysPersonelBean
    {
        /// <summary>
        /// Begins with no row found, saved or cancelled, SonKodu at zero and an empty change map.
        /// The initializer's ServisIstek is swapped for a fresh one.
        /// </summary>
        public EbysPersonelBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
            SonKodu = 0;

            SetDegisenlerBosalt();
        }
        #region Servis  Data Yapisi
        /// <summary>
        /// These service flags, together with ServisKontrol, Log and SonKodu, have no column name.
        /// They leave _kolonAdi untouched and never appear in the generated SQL.
        /// </summary>
        bool _kayitVarmi;
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        bool _kayitEdildimi;
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        ServisIstek _servisKontrol = new ServisIstek();
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        string _log = "";
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        private long _sonKodu;
        public long SonKodu
        {
            get { return _sonKodu; }
            set { _sonKodu = value; }
        }

        /// <summary>
        /// Read-only. The table name in GetUpdate and GetInsert is written out there, so this value
        /// does not feed their SQL.
        /// </summary>
        private string _tabloAdi = "EBYSPERSONEL";
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Holds the column name and new value for each change recorded since the last full clear,
        /// with keys upper-cased by SetDegisenler. Assigning a new dictionary makes later recording
        /// go into that one.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        #endregion
        /// <summary>
        /// Setting Id names the ID column, so following it with SetDegisenler puts ID into the map
        /// and the generated column list. GetUpdate uses _id in its Where clause in either case.
        /// </summary>
        long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }

        long _personelTur;
        public long PersonelTur
        {
            get { return _personelTur; }
            set { _personelTur = value; _kolonAdi = "PERSONELTUR"; }
        }

        long _pasif;
        public long Pasif
        {
            get { return _pasif; }
            set { _pasif = value; _kolonAdi = "PASIF"; }
        }

        long _tcKimlikNo;
        public long TcKimlikNo
        {
            get { return _tcKimlikNo; }
            set { _tcKimlikNo = value; _kolonAdi = "TCKIMLIKNO"; }
        }

        string _adi = "";
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }

        string _soyadi = "";
        public string Soyadi
        {
            get { return _soyadi; }
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
        }

        long ebysUnvanId;
        public long EbysUnvanId
        {
            get { return ebysUnvanId; }
            set { ebysUnvanId = value; _kolonAdi = "EBYSUNVANID"; }
        }

        string _parafUnvani = "";
        public string ParafUnvani
        {
            get { return _parafUnvani; }
            set { _parafUnvani = value; _kolonAdi = "PARAFUNVANI"; }
        }

        string _parafAdi = "";
        public string ParafAdi
        {
            get { return _parafAdi; }
            set { _parafAdi = value; _kolonAdi = "PARAFADI"; }
        }

        /// <summary>
        /// Several column names differ from their property names: EVTEL, ISTEL, CEPTEL, FAKS,
        /// KEPHESAB, KEPSIFRE, YONETICIYEGELENHAVALEYIGORSUN and GOSTERILECEKEVRAKTURU. The string
        /// in each setter is what reaches the SQL.
        /// </summary>
        string _evTelefonu = "";
        public string EvTelefonu
        {
            get { return _evTelefonu; }
            set { _evTelefonu = value; _kolonAdi = "EVTEL"; }
        }

        string _isTelefonu = "";
        public string IsTelefonu
        {
            get { return _isTelefonu; }
            set { _isTelefonu = value; _kolonAdi = "ISTEL"; }
        }

        string _cepTelefonu = "";
        public string CepTelefonu
        {
            get { return _cepTelefonu; }
            set { _cepTelefonu = value; _kolonAdi = "CEPTEL"; }
        }

        string _faxs = "";
        public string Faxs
        {
            get { return _faxs; }
            set { _faxs = value; _kolonAdi = "FAKS"; }
        }

        string _ePosta = "";
        public string EPosta
        {
            get { return _ePosta; }
            set { _ePosta = value; _kolonAdi = "EPOSTA"; }
        }

        string _adres = "";
        public string Adres
        {
            get { return _adres; }
            set { _adres = value; _kolonAdi = "ADRES"; }
        }

        /// <summary>
        /// Null by default. SetDegisenler stores the array reference it is given, so changing that
        /// array's contents afterwards also changes what the map holds.
        /// </summary>
        byte[] _resim;
        public byte[] Resim
        {
            get { return _resim; }
            set { _resim = value; _kolonAdi = "RESIM"; }
        }

        long _menuYenilemeSuresi;
        public long MenuYenilemeSuresi
        {
            get { return _menuYenilemeSuresi; }
            set { _menuYenilemeSuresi = value; _kolonAdi = "MENUYENILEMESURESI"; }
        }

        long _aktif;
        public long Aktif
        {
            get { return _aktif; }
            set { _aktif = value; _kolonAdi = "AKTIF"; }
        }

        /// <summary>
        /// Nullable, so a null passed to SetDegisenler is kept as a null value under
        /// GECERLILIKTARIHI.
        /// </summary>
        DateTime? _gecerlilikTarihi;
        public DateTime? GecerlilikTarihi
        {
            get { return _gecerlilikTarihi; }
            set { _gecerlilikTarihi = value; _kolonAdi = "GECERLILIKTARIHI"; }
        }

        long _havaleBekleyenler;
        public long HavaleBekleyenler
        {
            get { return _havaleBekleyenler; }
            set { _havaleBekleyenler = value; _kolonAdi = "HAVALEBEKLEYENLER"; }
        }

        long _kepGelen;
        public long KepGelen
        {
            get { return _kepGelen; }
            set { _kepGelen = value; _kolonAdi = "KEPGELEN"; }
        }

        long _postayaGonderim;
        public long PostayaGonderim
        {
            get { return _postayaGonderim; }
            set { _postayaGonderim = value; _kolonAdi = "POSTAYAGONDERIM"; }
        }

        long _vekaletAlabilir;
        public long VekaletAlabilir
        {
            get { return _vekaletAlabilir; }
            set { _vekaletAlabilir = value; _kolonAdi = "VEKALETALABILIR"; }
        }

        long _vekaletVerebilir;
        public long VekaletVerebilir
        {
            get { return _vekaletVerebilir; }
            set { _vekaletVerebilir = value; _kolonAdi = "VEKALETVEREBILIR"; }
        }

        string _eimzaKartSeriNo = "";
        public string EimzaKartSeriNo
        {
            get { return _eimzaKartSeriNo; }
            set { _eimzaKartSeriNo = value; _kolonAdi = "EIMZAKARTSERINO"; }
        }

        long _kontroleGonderme;
        public long KontroleGonderme
        {
            get { return _kontroleGonderme; }
            set { _kontroleGonderme = value; _kolonAdi = "KONTROLEGONDERME"; }
        }

        long _yoneticiyeGelenHavaleEvraklariGorsun;
        public long YoneticiyeGelenHavaleEvraklariGorsun
        {
            get { return _yoneticiyeGelenHavaleEvraklariGorsun; }
            set { _yoneticiyeGelenHavaleEvraklariGorsun = value; _kolonAdi = "YONETICIYEGELENHAVALEYIGORSUN"; }
        }

        string _gosterilecekEvrakTurleri = "";
        public string GosterilecekEvrakTurleri
        {
            get { return _gosterilecekEvrakTurleri; }
            set { _gosterilecekEvrakTurleri = value; _kolonAdi = "GOSTERILECEKEVRAKTURU"; }
        }

        long _gidenIcinDirekNumaraAlabilir;
        public long GidenIcinDirekNumaraAlabilir
        {
            get { return _gidenIcinDirekNumaraAlabilir; }
            set { _gidenIcinDirekNumaraAlabilir = value; _kolonAdi = "GIDENDIREKNUMARAALABILIR"; }
        }

        long _kepTur;
        public long KepTur
        {
            get { return _kepTur; }
            set { _kepTur = value; _kolonAdi = "KEPTUR"; }
        }

        string _kepHesabi = "";
        public string KepHesabi
        {
            get { return _kepHesabi; }
            set { _kepHesabi = value; _kolonAdi = "KEPHESAB"; }
        }

        string _kepParola = "";
        public string KepParola
        {
            get { return _kepParola; }
            set { _kepParola = value; _kolonAdi = "KEPPAROLA"; }
        }

        string _kepSifer = "";
        public string KepSifer
        {
            get { return _kepSifer; }
            set { _kepSifer = value; _kolonAdi = "KEPSIFRE"; }
        }

        long _webGirisAktif;
        public long WebGirisAktif
        {
            get { return _webGirisAktif; }
            set { _webGirisAktif = value; _kolonAdi = "WEBGIRISAKTIF"; }
        }

        long _sonKayitKullaniciId;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }

        long _ilkKayitKullaniciId;
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }

        DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }

        long _linkId;
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// IptalEdildimi, SiraNo and SonucAciklama have no column name. Setting them between a
        /// tracked setter and its SetDegisenler call leaves the pending column intact.
        /// </summary>
        bool _iptalEdildimi;
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        string _siraNo = "";
        public string SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }

        string _sonucAciklama = "";
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        /// <summary>
        /// Holds the column name from the last tracked setter until SetDegisenler uses it; empty
        /// means nothing is pending. Example: Adi = "X" sets ADI, SetDegisenler("X") stores ADI="X"
        /// and empties the slot. A following Soyadi set without its own call would then be dropped
        /// by the next setter.
        /// </summary>
        String _kolonAdi = "";
        
        /// <summary>
        /// DtEbysPersonel, DtEbysPersonelBirim, DtEbysPersonelBirimArsiv and DsMenuRolBilgisi start
        /// empty. None of the SQL builders here read them.
        /// </summary>
        DataTable dtEbysPersonel = new DataTable("EBYSPERSONEL");
        public DataTable DtEbysPersonel
        {
            get { return dtEbysPersonel; }
            set { dtEbysPersonel = value; }
        }

        EbysBirimBean birimBilgisi = new EbysBirimBean();
        public EbysBirimBean BirimBilgisi
        {
            get { return birimBilgisi; }
            set { birimBilgisi = value; }
        }

        /// <summary>
        /// ResimKayitEtme has no column name, so it neither enters the map nor changes the pending
        /// column.
        /// </summary>
        long _resimKayitEtme;
        public long ResimKayitEtme
        {
            get { return _resimKayitEtme; }
            set { _resimKayitEtme = value; }
        }

        DataTable dtEbysPersonelBirim = new DataTable("EBYSPERSONELBIRIM");
        public DataTable DtEbysPersonelBirim
        {
            get { return dtEbysPersonelBirim; }
            set { dtEbysPersonelBirim = value; }
        }

        DataTable dtEbysPersonelBirimArsiv = new DataTable("EBYSPERSONELBIRIMARSIV");
        public DataTable DtEbysPersonelBirimArsiv
        {
            get { return dtEbysPersonelBirimArsiv; }
            set { dtEbysPersonelBirimArsiv = value; }
        }

        DataSet dsMenuRolBilgisi = new DataSet();
        public DataSet DsMenuRolBilgisi
        {
            get { return dsMenuRolBilgisi; }
            set { dsMenuRolBilgisi = value; }
        }
        
        /// <summary>
        /// Drops every recorded change, as the constructor does, so the next GetUpdate or GetInsert
        /// starts from an empty map.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps the upper-cased column in the map but sets its value to null, so the column is
        /// still sent. A column that was never recorded stays absent. The parameter hides the
        /// _kolonAdi field, so the pending setter column is left alone. A null argument throws
        /// NullReferenceException at ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Files param under the pending column and empties the slot, so one setter pairs with one
        /// call. An existing entry is removed first, so the latest value for a column wins. With no
        /// pending name, nothing is added. The map stores param rather than the property, so the
        /// caller must pass the value just set.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds an UPDATE of the row whose ID is _id, with SqlVtIslem.GetUpdate forming the SET
        /// list from the map. Example: Id = 7 with PASIF=1 recorded gives the Update prefix, the
        /// list built from PASIF=1, then Where ID = followed by 7 as converted by
        /// ObjeDonustur.KentLong. The map is kept afterwards.
        /// </summary>
        public string GetUpdate()
        {
            String update = "";

            update = SqlVtIslem.GetUpdate(_degisenObje);
            update = "Update EBYSPERSONEL SET " + update + " Where ID = " + ObjeDonustur.KentLong(_id);

            return update;
        }

        /// <summary>
        /// Puts the table name before the column and value text SqlVtIslem.GetInsert builds from
        /// the map. Only recorded columns are inserted, and the map is not cleared.
        /// </summary>
        public string GetInsert()
        {
            String insert = "";

            insert = SqlVtIslem.GetInsert(_degisenObje);
            insert = "Insert INTO EBYSPERSONEL " + insert;

            return insert;
        }

        /// <summary>
        /// Returns SqlVtIslem's log text for the recorded changes. It does not read or set the Log
        /// property.
        /// </summary>
        public string GetLog()
        {
            string log = SqlVtIslem.GetLog(_degisenObje);
            return log;
        }
    }

}
