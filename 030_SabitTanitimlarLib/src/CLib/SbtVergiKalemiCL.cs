/*
 * Holds one SBTVERGIKALEMI row, which is a large set of numeric settings plus linked group and
 * budget-code ids, and tracks which columns have changed so that SQL can be built from them. Most
 * setters store a value and name their column in _kolonAdi for the next SetDegisenler call. That
 * call moves the column and a value into _degisenObje, which GetUpdate, GetInsert and GetLog turn
 * into text through SqlVtIslem. Several display-only properties, such as group and budget names,
 * never name a column, and VergiTuruAdi and GecikmeTipiAdi compute their value from a code already
 * set. KdvDurumu limits its value to 1, 2 or 3 and keeps KdvTuruAdi in step with it.
 */
using System;
using System.Collections.Generic;


using BelmeRo.Lib.Vt;
using Kent.Common;

namespace SabitTanitimlar.Lib.CLib
{
    /// <summary>
    /// Marked serializable, so an instance can be serialized together with its recorded changes.
    /// </summary>
    [Serializable]
    public class SbtVergiKalemiCL
    {
        private DateTime? _ilkKayitTarihi, _sonKayitTarihi;
        private bool _kayitVarmi = false, _kayitEdildimi = false, _iptalEdildimi = false;
        /// <summary>
        /// _tabloAdi is read by GetUpdate and GetInsert; with no TabloAdi setter it keeps this
        /// value for the life of the instance.
        /// </summary>
        private string _log = "", _sonucAciklama = "", _kolonAdi = "", _tabloAdi = "SBTVERGIKALEMI";
        /// <summary>
        /// Keys are column names as set by the property setters, and values are whatever was passed
        /// to SetDegisenler.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        private long _id = 0, _kodu = 0;
        private String _adi = "";
        private long _butceKoduId = 0, _butceKdvKoduId = 0, _butceGecikmeKoduId = 0;
        /// <summary>
        /// These code and name strings belong to no column, because their setters leave _kolonAdi
        /// alone.
        /// </summary>
        private String _butceKodu = "", _butceAdi = "", _butceKdvKodu = "", _butceKdvAdi = "", _butceGecikmeKodu = "", _butceGecikmeAdi = "";
        private int _vergiTuru=0;
        private String _vergiTuruAdi = "";
        private long _vergiGrubuId = 0;
        private String _vergiGrubuAdi = "";
        private int _tahakkuklumu = 0;
        private decimal _carpan = 0;
        private int _bolen = 0;
        private int _gecikmeAlinirmi = 0;
        private int _gecikmeTipi = 0;
        private String _gecikmeTipiAdi = "";
        private decimal _aylikGecikmeOrani = 0;
        private int _gecikmeHesapSekli = 0;
        private int _kdvDurumu = 0;
        private String _kdvTuruAdi = "";
        private decimal _kdvOrani = 0;
        private int _yeniYilArtisiYapilirmi = 0;
        private int _beyanAnaGelirmi = 0;
        private int _taksitSayisi = 0;
        private int _thkTarihineGunEkle = 0;
        private int _vadeTarihiAyinSonIsGunu = 0;
        private int _vadeTarihiAyinSonGunu = 0;
        private long _pesinOdemeIndirimiVarmi = 0;
        private long _pesinOdemeOpsiyonGunu = 0;
        private long _pesinOdemeIndirimOrani = 0;
        private int _sgkGonderilir = 0;
        private decimal _reklamMuafAlani = 0;
        private decimal _reklamYuvarlama= 0;
        private int _vergiPasif = 0;
        private int _yapilandirgirmez = 0;
        private String _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0, _sonKayitKullaniciId = 0, _linkId = 0;

        /// <summary>
        /// A new instance starts with all flags false and no recorded changes.
        /// </summary>
        public SbtVergiKalemiCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            this.SetDegisenlerBosalt();
        }
        #region Classa Ozel Alanlar
        /// <summary>
        /// The three status flags are only stored here; nothing else in this class reads them.
        /// </summary>
        public Boolean KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }
        public Boolean KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }
        public Boolean IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        #endregion Classa Ozel Alanlar
        #region Classa Ait Ozellikler
        public long Id
        {
            get { return _id; }
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        public String Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        /// <summary>
        /// The column name differs from the property name, so anyone looking up this change in
        /// DegisenObje must use SBTVERGIGRUBUID.
        /// </summary>
        public long VergiGrubuId
        {
            get { return _vergiGrubuId; }
            set { _vergiGrubuId = value; _kolonAdi = "SBTVERGIGRUBUID"; }
        }
        /// <summary>
        /// This setter does not touch _kolonAdi: setting VergiGrubuId and then VergiGrubuAdi before
        /// SetDegisenler(v) still records SBTVERGIGRUBUID = v.
        /// </summary>
        public String VergiGrubuAdi
        {
            get { return _vergiGrubuAdi; }
            set { _vergiGrubuAdi = value; }
        }
        /// <summary>
        /// The three budget id setters name SBT-prefixed columns, which are the keys their changes
        /// get in _degisenObje.
        /// </summary>
        public long ButceKoduId
        {
            get { return _butceKoduId; }
            set { _butceKoduId = value; _kolonAdi = "SBTBUTCEKODUID"; }
        }
        /// <summary>
        /// The doubled semicolon is an empty statement; like the other budget name and code
        /// setters, this one only stores the value.
        /// </summary>
        public String ButceKodu
        {
            get { return _butceKodu; }
            set { _butceKodu = value; ; }
        }
        public String ButceAdi
        {
            get { return _butceAdi; }
            set { _butceAdi = value; ; }
        }
        public long ButceKdvKoduId
        {
            get { return _butceKdvKoduId; }
            set { _butceKdvKoduId = value; _kolonAdi = "SBTBUTCEKDVKODUID"; }
        }
        public String ButceKdvKodu
        {
            get { return _butceKdvKodu; }
            set { _butceKdvKodu = value; }
        }
        public String ButceKdvAdi
        {
            get { return _butceKdvAdi; }
            set { _butceKdvAdi = value; }
        }
        public long ButceGecikmeKoduId
        {
            get { return _butceGecikmeKoduId; }
            set { _butceGecikmeKoduId = value; _kolonAdi = "SBTBUTCEGECIKMEKODUID"; }
        }
        public String ButceGecikmeKodu
        {
            get { return _butceGecikmeKodu; }
            set { _butceGecikmeKodu = value; }
        }
        public String ButceGecikmeAdi
        {
            get { return _butceGecikmeAdi; }
            set { _butceGecikmeAdi = value; }
        }
        public int VergiTuru
        {
            get { return _vergiTuru; }
            set { _vergiTuru = value; _kolonAdi = "VERGITURU"; }
        }
        /// <summary>
        /// The assigned value is ignored; the name is looked up from _vergiTuru through
        /// SbtVergiTuruIslem, so VergiTuru must be set first, or the name matches whatever code was
        /// there before.
        /// </summary>
        public String VergiTuruAdi
        {
            get { return _vergiTuruAdi; }
            set { _vergiTuruAdi =new SbtVergiTuruIslem().VergiTuruAdi(_vergiTuru); }
        }
        public int Tahakkuklumu
        {
            get { return _tahakkuklumu; }
            set { _tahakkuklumu = value; _kolonAdi = "TAHAKKUKLUMU"; }
        }
        public decimal Carpan
        {
            get { return _carpan; }
            set { _carpan = value; _kolonAdi = "CARPAN"; }
        }
        public int Bolen
        {
            get { return _bolen; }
            set { _bolen = value; _kolonAdi = "BOLEN"; }
        }
        public int GecikmeAlinirmi
        {
            get { return _gecikmeAlinirmi; }
            set { _gecikmeAlinirmi = value; _kolonAdi = "GECIKMEALINIRMI"; }
        }
        public int GecikmeTipi
        {
            get { return _gecikmeTipi; }
            set { _gecikmeTipi = value; _kolonAdi = "GECIKMETIPI"; }
        }
        /// <summary>
        /// The assigned value is ignored and the name comes from SbtGecikmeTipiIslem for the
        /// current _gecikmeTipi, so GecikmeTipi has to be set before this.
        /// </summary>
        public String GecikmeTipiAdi
        {
            get { return _gecikmeTipiAdi; }
            set { _gecikmeTipiAdi = new SbtGecikmeTipiIslem().GecikmeTipiAdi(_gecikmeTipi); }
        }
        
        public decimal AylikGecikmeOrani
        {
            get { return _aylikGecikmeOrani; }
            set { _aylikGecikmeOrani = value; _kolonAdi = "AYLIKGECIKMEORANI"; }
        }
        public int GecikmeHesapSekli
        {
            get { return _gecikmeHesapSekli; }
            set { _gecikmeHesapSekli = value; _kolonAdi = "GECIKMEHESAPSEKLI"; }
        }
        /// <summary>
        /// Besides naming KDVDURUMU, the setter keeps the stored code and its display name in step.
        /// </summary>
        public int KdvDurumu
        {
            get { return _kdvDurumu; }
            set { _kdvDurumu = value; _kolonAdi = "KDVDURUMU";_kdvTuruAdi = "Yok";
                // Any code other than 1, 2 or 3 is stored as 3: for example, 7 or 0 becomes 3 with
                // name "Yok", while 2 stays 2 with name "Hariç". Only the field is changed, so
                // whatever the caller then passes to SetDegisenler is recorded as given.
                if (_kdvDurumu != 1 && _kdvDurumu != 2 && _kdvDurumu != 3) _kdvDurumu = 3;
                if (_kdvDurumu == 1) _kdvTuruAdi = "Dahil";
                if (_kdvDurumu == 2) _kdvTuruAdi = "Hariç";
                if (_kdvDurumu == 3) _kdvTuruAdi = "Yok";
            }
        }
        /// <summary>
        /// A plain setter that can overwrite the name that KdvDurumu derived, and it names no
        /// column.
        /// </summary>
        public String KdvTuruAdi
        {
            get { return _kdvTuruAdi; }
            set { _kdvTuruAdi = value; }
        }
        public decimal KdvOrani
        {
            get { return _kdvOrani; }
            set { _kdvOrani = value; _kolonAdi = "KDVORANI"; }
        }
        public int YeniYilArtisiYapilirmi
        {
            get { return _yeniYilArtisiYapilirmi; }
            // The column string is spelled as given here, and it is the key this change gets in
            // the dictionary.
            set { _yeniYilArtisiYapilirmi = value; _kolonAdi = "YENIYILAARTISIYAPILIRMI"; }
        }
        public int BeyanAnaGelirmi
        {
            get { return _beyanAnaGelirmi; }
            set { _beyanAnaGelirmi = value; _kolonAdi = "BEYANANAGELIRIMI"; }
        }
        public int TaksitSayisi
        {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }
        }
        public int ThkTarihineGunEkle
        {
            get { return _thkTarihineGunEkle; }
            set { _thkTarihineGunEkle = value; _kolonAdi = "THKTARIHINEGUNEKLE"; }
        }
        public int VadeTarihiAyinSonIsGunu
        {
            get { return _vadeTarihiAyinSonIsGunu; }
            set { _vadeTarihiAyinSonIsGunu = value; _kolonAdi = "VADETARIHIAYINSONISGUNU"; }
        }
        public int VadeTarihiAyinSonGunu
        {
            get { return _vadeTarihiAyinSonGunu; }
            set { _vadeTarihiAyinSonGunu = value; _kolonAdi = "VADETARIHIAYINSONGUNU"; }
        }
        /// <summary>
        /// Maps to PESINODEMEINDIRIMIUYGULANIR, and the next two map to OPSIYONGUN and INDIRIMORANI
        /// columns whose names differ from these properties.
        /// </summary>
        public long PesinOdemeIndirimiVarmi
        {
            get { return _pesinOdemeIndirimiVarmi; }
            set { _pesinOdemeIndirimiVarmi = value; _kolonAdi = "PESINODEMEINDIRIMIUYGULANIR"; }
        }
        public long PesinOdemeOpsiyonGunu
        {
            get { return _pesinOdemeOpsiyonGunu; }
            set { _pesinOdemeOpsiyonGunu = value; _kolonAdi = "PESINODEMEINDIRIMIOPSIYONGUN"; }
        }
        public long PesinOdemeIndirimOrani
        {
            get { return _pesinOdemeIndirimOrani; }
            set { _pesinOdemeIndirimOrani = value; _kolonAdi = "PESINODEMEINDIRIMORANI"; }
        }
        public int SgkGonderilir
        {
            get { return _sgkGonderilir; }
            set { _sgkGonderilir = value; _kolonAdi = "SGKGONDERILIR"; }
        }
        public decimal ReklamMuafAlani
        {
            get { return _reklamMuafAlani; }
            set { _reklamMuafAlani = value; _kolonAdi = "REKLAMMUAFALANI"; }
        }
        public decimal ReklamYuvarlama
        {
            get { return _reklamYuvarlama; }
            set { _reklamYuvarlama = value; _kolonAdi = "REKLAMYUVARLAMA"; }
        }
        public int VergiPasif
        {
            get { return _vergiPasif; }
            set { _vergiPasif = value; _kolonAdi = "VERGIPASIF"; }
        }
        public int YapilandirGirmez
        {
            get { return _yapilandirgirmez; }
            set { _yapilandirgirmez = value; _kolonAdi = "YAPILANDIRGIRMEZ"; }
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
        #endregion Classa Ait Ozellikler
        #region Generic Metodlar
        /// <summary>
        /// Clears every recorded change, so later builder calls work from an empty dictionary.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }
        /// <summary>
        /// The parameter shadows the field; after upper-casing, a recorded column keeps its key
        /// with a null value, an unknown name is ignored, and a null name throws.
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
        /// Records the pending column with param, replacing an earlier entry for that column, then
        /// empties _kolonAdi; if no column-naming setter ran since the last call, nothing is
        /// recorded.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }
        /// <summary>
        /// Uses _tabloAdi for the table, and the WHERE clause targets the row whose ID equals _id,
        /// whether or not ID was recorded as a change.
        /// </summary>
        public String GetUpdate()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetUpdate(_degisenObje);
            _sql = "Update " + _tabloAdi +" SET " + _sql + " Where ID = " + _id.KentLong().ToString();
            return _sql;
        }
        /// <summary>
        /// Only columns recorded through SetDegisenler appear in the INSERT; all other fields stay
        /// out of it whatever their values.
        /// </summary>
        public String GetInsert()
        {
            String _sql = "";
            _sql = SqlVtIslem.GetInsert(_degisenObje);
            _sql = "Insert INTO " + _tabloAdi +" " + _sql;
            return _sql;
        }
        /// <summary>
        /// Returns the log text for the same set of changes that the SQL builders use.
        /// </summary>
        public String GetLog()
        {
            String _logKayit = SqlVtIslem.GetLog(_degisenObje);
            return _logKayit;
        }
        #endregion Generic Metodlar
    }
}
