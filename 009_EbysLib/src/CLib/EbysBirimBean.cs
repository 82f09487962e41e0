/*
 * Holds one EBYSBIRIM row, the widest of these unit records, and tracks which columns changed so
 * that GetUpdate writes only those. A column setter assigns the field and parks the column name in
 * _kolonAdi. The next SetDegisenler moves that name, together with its argument, into _degisenObje
 * and clears _kolonAdi. Several keys do not follow the property names, so the setter, not the
 * property name, decides what reaches SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Ebys.Lib.CLib
{
    /// <summary>
    /// One row of EBYSBIRIM, the organisation units. A column setter names its column and
    /// SetDegisenler right after it records the value; GetUpdate writes only the recorded columns
    /// (BIRIMLOGO as the :pBIRIMLOGO bind).
    /// </summary>
    [Serializable]
    public class EbysBirimBean
    {
        private bool _kayitVarmi;
        private bool _kayitEdildimi;
        private bool _iptalEdildimi;
        private string _kolonAdi = "";
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        private long _id;
        private long _paretnId;
        private long _detsisno;
        private string _adi = "";
        private long _anaKurumIdariKimlikKodu;
        private long _yaziIsleri;
        private long _aktif;
        private long _yazismaKodu;
        /// <summary>
        /// The only int column field here; the other numeric columns are long.
        /// </summary>
        private int _seviye;
        private string _ustAntetBaslik = "";
        private string _adres = "";
        private string _webAdresi = "";
        private string _eposta = "";
        private string _telefon = "";
        private string _faks = "";
        private long _encumenMeclis;
        private long _encumenMeclisSdpID;
        private string _encumenMeclisSdpKodu = "";
        private long _postaPersonelId;
        private long _arsivlemeAktif;
        private byte[] _birimLogo;
        private long _ilkKayitKullaniciId;
        private DateTime? _ilkKayitTarihi;
        private long _sonKayitKullaniciId;
        private DateTime? _sonKayitTarihi;
        private long _linkId;
        private string _sonucAciklama = "";
        /// <summary>
        /// A plain holder: neither the recording methods nor GetUpdate read it.
        /// </summary>
        private DataTable _dtEbysBirim = new DataTable("EBYSBIRIM");

        public EbysBirimBean()
        {
            // The dictionary is freshly created and already empty, so this clear leaves a new bean
            // with no recorded columns.
            SetDegisenlerBosalt();
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public DataTable DtEbysBirim { get { return _dtEbysBirim; } set { _dtEbysBirim = value; } }
        public long Id { get { return _id; } set { _id = value; _kolonAdi = "ID"; } }
        /// <summary>
        /// Key is PARENTIDAREKIMLIKKODU, so a search for the property name in SQL text will not
        /// lead to this setter.
        /// </summary>
        public long ParetnId { get { return _paretnId; } set { _paretnId = value; _kolonAdi = "PARENTIDAREKIMLIKKODU"; } }
        public long Detsisno { get { return _detsisno; } set { _detsisno = value; _kolonAdi = "DETSISNO"; } }
        public string Adi { get { return _adi; } set { _adi = value; _kolonAdi = "ADI"; } }
        /// <summary>
        /// Key is ANAKURUMKIMLIKKODU, which lacks the IDARI part of the property name.
        /// </summary>
        public long AnaKurumIdariKimlikKodu { get { return _anaKurumIdariKimlikKodu; } set { _anaKurumIdariKimlikKodu = value; _kolonAdi = "ANAKURUMKIMLIKKODU"; } }
        public long YaziIsleri { get { return _yaziIsleri; } set { _yaziIsleri = value; _kolonAdi = "YAZIISLERI"; } }
        public long Aktif { get { return _aktif; } set { _aktif = value; _kolonAdi = "AKTIF"; } }
        public long YazismaKodu { get { return _yazismaKodu; } set { _yazismaKodu = value; _kolonAdi = "YAZISMAKODU"; } }
        public int Seviye { get { return _seviye; } set { _seviye = value; _kolonAdi = "SEVIYE"; } }
        public string UstAntetBaslik { get { return _ustAntetBaslik; } set { _ustAntetBaslik = value; _kolonAdi = "USTANTETBASLIK"; } }
        public string Adres { get { return _adres; } set { _adres = value; _kolonAdi = "ADRES"; } }
        public string WebAdresi { get { return _webAdresi; } set { _webAdresi = value; _kolonAdi = "WEBADRESI"; } }
        public string Eposta { get { return _eposta; } set { _eposta = value; _kolonAdi = "EPOSTA"; } }
        public string Telefon { get { return _telefon; } set { _telefon = value; _kolonAdi = "TELEFON"; } }
        /// <summary>
        /// Key is FAXS.
        /// </summary>
        public string Faks { get { return _faks; } set { _faks = value; _kolonAdi = "FAXS"; } }
        public long EncumenMeclis { get { return _encumenMeclis; } set { _encumenMeclis = value; _kolonAdi = "ENCUMENMECLIS"; } }
        public long EncumenMeclisSdpID { get { return _encumenMeclisSdpID; } set { _encumenMeclisSdpID = value; _kolonAdi = "ENCUMENMECLISSDPID"; } }
        public string EncumenMeclisSdpKodu { get { return _encumenMeclisSdpKodu; } set { _encumenMeclisSdpKodu = value; _kolonAdi = "ENCUMENMECLISSDPKODU"; } }
        public long PostaPersonelId { get { return _postaPersonelId; } set { _postaPersonelId = value; _kolonAdi = "POSTAPERSONELID"; } }
        /// <summary>
        /// The only key here with an underscore, ARSIVLEME_AKTIF; the upper-casing in SetDegisenler
        /// leaves it unchanged.
        /// </summary>
        public long ArsivlemeAktif { get { return _arsivlemeAktif; } set { _arsivlemeAktif = value; _kolonAdi = "ARSIVLEME_AKTIF"; } }
        /// <summary>
        /// The byte array is kept by reference; to record it, pass it to SetDegisenler right after,
        /// since the value goes into _degisenObje as given.
        /// </summary>
        public byte[] BirimLogo { get { return _birimLogo; } set { _birimLogo = value; _kolonAdi = "BIRIMLOGO"; } }
        public long IlkKayitKullaniciId { get { return _ilkKayitKullaniciId; } set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; } }
        public DateTime? IlkKayitTarihi { get { return _ilkKayitTarihi; } set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; } }
        public long SonKayitKullaniciId { get { return _sonKayitKullaniciId; } set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; } }
        public DateTime? SonKayitTarihi { get { return _sonKayitTarihi; } set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; } }
        public long LinkId { get { return _linkId; } set { _linkId = value; _kolonAdi = "LINKID"; } }

        /// <summary>
        /// Empties the recorded columns.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps a recorded column but with a null value.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter shadows the _kolonAdi field, so only the argument is upper-cased and
            // the pending column name is left as it was.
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
            // The setters already supply upper-case ASCII names, so this call leaves them as they
            // are; it uses the current culture, unlike the invariant call in the overload above.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // With nothing pending the name is empty and nothing is added, so the dictionary never
            // gains an empty key.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            // Clearing the name makes each setter call good for one record only.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            // Example: Adi = "A"; SetDegisenler("A"); Faks = "1"; SetDegisenler("1") gives the
            // entries ADI and FAXS; the statement starts with Update EBYSBIRIM SET and ends with
            // Where ID = followed by the converted _id.
            return "Update EBYSBIRIM SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + ObjeDonustur.KentLong(_id);
        }

        public string GetLog()
        {
            // Works on the same entries as GetUpdate, so call both before clearing.
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
