/*
 * Holds one TAHSVEZNE row: code and name, a SIFRE column, receipt series and last number, receipt
 * layout and printer names, a set of int permission and option columns, and audit columns. As in
 * the other row classes here, a column setter stores the value and marks its column pending.
 * SetDegisenler records the value it is given under that column and clears the mark, and GetUpdate
 * turns the recorded changes into an UPDATE on Id. SifreDegistir is the one property outside that
 * path: its setter marks no column, so it never reaches the dictionary.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Bir vezne tanımı (TAHSVEZNE satırı): makbuz ve yazıcı ayarları ile veznenin alabileceği tahsilat yetkileri.
    /// Set edilen kolon SetDegisenler ile değişenlere yazılır; GetUpdate yalnızca değişen kolonları günceller.
    /// SifreDegistir bir kolon değildir: kayıtta şifrenin ayrıca şifrelenip yazılmasını ister.
    /// </summary>
    public class TahsilatVezneCL
    {
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _sonucAciklama = "";
        /// <summary>
        /// Only one pending column is held. A setter run before the previous one was recorded
        /// replaces it, and that earlier change is lost.
        /// </summary>
        private string _kolonAdi = "";
        private string _tabloAdi = "TAHSVEZNE";
        /// <summary>
        /// Maps each upper-cased column name to its recorded value; GetUpdate builds its SET part
        /// only from here.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        public Dictionary<string, object> DegisenObje
        {
            get { return _degisenObje; }
            // Replacing the dictionary redirects all later recording and GetUpdate calls to the
            // new instance.
            set { _degisenObje = value; }
        }
        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        /// <summary>
        /// Goes to the SIFRE column as given through SetDegisenler; this class does nothing to the
        /// value.
        /// </summary>
        private string _sifre = "";
        /// <summary>
        /// Not a column and never in the dictionary; callers read it themselves.
        /// </summary>
        private bool _sifreDegistir = false;
        private string _makbuzSeri = "";
        private long _sonMakbuzNo = 0;
        private int _vezneAyarlariniKullan = 0;
        /// <summary>
        /// MakbuzNosu is an int held apart from the long SonMakbuzNo, with its own MAKBUZNOSU
        /// column.
        /// </summary>
        private int _makbuzNosu = 0;
        private int _makbuzSatirSayisi = 0;
        private int _makbuzUstBosluk = 0;
        private int _makbuzAltBosluk = 0;
        private string _makbuzYaziciAdi = "";
        private string _irsaliyeYaziciAdi = "";
        /// <summary>
        /// The permission and option fields are ints, not bools. Setters accept any int and
        /// SetDegisenler records whatever object is passed, so no range is enforced here.
        /// </summary>
        private int _kismiOdemeAlabilirmi = 0;
        private int _emlakAlabilirmi = 0;
        private int _suAlabilirmi = 0;
        private int _ctvAlabilirmi = 0;
        private int _reklamAlabilirmi = 0;
        private int _genThkAlabilirmi = 0;
        private int _kiraAlabilirmi = 0;
        private int _yatKatAlabilirmi = 0;
        private int _aracCalismaRuhsatiAlabilirmi = 0;
        private int _halRusumAlabilirmi = 0;
        private int _emanetAlabilirmi = 0;
        private int _baskaGuneTahsilatYaparmi = 0;
        private int _gecikmeDuzeltmeYapabilirMi = 0;
        private int _normalBorcAlabilirmi = 0;
        private int _hacizBorcAlabilirmi = 0;
        private int _yetkiliNormalOdeme = 0;
        /// <summary>
        /// Each YETKILI column has its own setter and must be recorded one at a time. Setting
        /// several before one SetDegisenler records only the last.
        /// </summary>
        private int _yetkiliPostaCeki = 0;
        private int _yetkiliElMakbuzu = 0;
        private int _yetkiliMahsup = 0;
        private int _yetkiliIcraMahsup = 0;
        private int _yetkiliKrediKarti = 0;
        private int _yetkiliYevmiye = 0;
        private int _yetkiliBanka = 0;
        private int _makbuzIlkOdemeSeklindeKal = 0;
        private int _odemeonceliksekli = 0;
        private int _sonOdemeSekliSabitmi = 0;
        private int _odemeTarihiMaxGunDegistirme = 0;
        private int _veznePasifmi = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;
        private long _linkId = 0;

        public TahsilatVezneCL()
        {
            // The status flags and SonucAciklama are held for callers only; nothing in the class
            // reads them.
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
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }

        public long Id
        {
            get { return _id; }
            // Setting Id also makes ID pending; GetUpdate uses _id for the WHERE clause
            // regardless.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Kodu
        {
            get { return _kodu; }
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        public string Adi
        {
            get { return _adi; }
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string Sifre
        {
            get { return _sifre; }
            // Marks SIFRE pending like any column. The following SetDegisenler records the value
            // passed to it, which need not equal _sifre.
            set { _sifre = value; _kolonAdi = "SIFRE"; }
        }
        public bool SifreDegistir
        {
            get { return _sifreDegistir; }
            // Leaves the pending column alone. With Sifre = s; SifreDegistir = true;
            // SetDegisenler(s), SIFRE is still recorded, because this setter sits between them
            // without changing the pending name.
            set { _sifreDegistir = value; }
        }
        public string MakbuzSeri
        {
            get { return _makbuzSeri; }
            set { _makbuzSeri = value; _kolonAdi = "MAKBUZSERI"; }
        }
        public long SonMakbuzNo
        {
            get { return _sonMakbuzNo; }
            // SonMakbuzNo is a long that is only stored and recorded here; nothing in this class
            // increments it.
            set { _sonMakbuzNo = value; _kolonAdi = "SONMAKBUZNO"; }
        }
        public int VezneAyarlariniKullan
        {
            get { return _vezneAyarlariniKullan; }
            set { _vezneAyarlariniKullan = value; _kolonAdi = "VEZNEAYARLARINIKULLAN"; }
        }
        public int MakbuzNosu
        {
            get { return _makbuzNosu; }
            set { _makbuzNosu = value; _kolonAdi = "MAKBUZNOSU"; }
        }
        public int MakbuzSatirSayisi
        {
            get { return _makbuzSatirSayisi; }
            set { _makbuzSatirSayisi = value; _kolonAdi = "MAKBUZSATIRSAYISI"; }
        }
        public int MakbuzUstBosluk
        {
            get { return _makbuzUstBosluk; }
            // Column names differ from property names here: MakbuzUstBosluk is
            // MAKBUZUSTBOSLUKSAYISI and MakbuzAltBosluk is MAKBUZALTBOSLUKSAYISI.
            set { _makbuzUstBosluk = value; _kolonAdi = "MAKBUZUSTBOSLUKSAYISI"; }
        }
        public int MakbuzAltBosluk
        {
            get { return _makbuzAltBosluk; }
            set { _makbuzAltBosluk = value; _kolonAdi = "MAKBUZALTBOSLUKSAYISI"; }
        }
        public string MakbuzYaziciAdi
        {
            get { return _makbuzYaziciAdi; }
            // Printer names are plain strings recorded as given; nothing here checks that they are
            // non-empty.
            set { _makbuzYaziciAdi = value; _kolonAdi = "MAKBUZYAZICIADI"; }
        }
        public string IrsaliyeYaziciAdi
        {
            get { return _irsaliyeYaziciAdi; }
            set { _irsaliyeYaziciAdi = value; _kolonAdi = "IRSALIYEYAZICIADI"; }
        }
        public int KismiOdemeAlabilirmi
        {
            get { return _kismiOdemeAlabilirmi; }
            set { _kismiOdemeAlabilirmi = value; _kolonAdi = "KISMIODEMEALABILIRMI"; }
        }
        public int EmlakAlabilirmi
        {
            get { return _emlakAlabilirmi; }
            set { _emlakAlabilirmi = value; _kolonAdi = "EMLAKALABILIRMI"; }
        }
        public int SuAlabilirmi
        {
            get { return _suAlabilirmi; }
            set { _suAlabilirmi = value; _kolonAdi = "SUALABILIRMI"; }
        }
        public int CtvAlabilirmi
        {
            get { return _ctvAlabilirmi; }
            set { _ctvAlabilirmi = value; _kolonAdi = "CTVALABILIRMI"; }
        }
        public int ReklamAlabilirmi
        {
            get { return _reklamAlabilirmi; }
            set { _reklamAlabilirmi = value; _kolonAdi = "REKLAMALABILIRMI"; }
        }
        public int GenThkAlabilirmi
        {
            get { return _genThkAlabilirmi; }
            set { _genThkAlabilirmi = value; _kolonAdi = "GENTHKALABILIRMI"; }
        }
        public int KiraAlabilirmi
        {
            get { return _kiraAlabilirmi; }
            set { _kiraAlabilirmi = value; _kolonAdi = "KIRAALABILIRMI"; }
        }
        public int YatKatAlabilirmi
        {
            get { return _yatKatAlabilirmi; }
            // YatKatAlabilirmi records under YATKATILIMALABILIRMI, not a name built from the
            // property.
            set { _yatKatAlabilirmi = value; _kolonAdi = "YATKATILIMALABILIRMI"; }
        }
        public int AracCalismaRuhsatiAlabilirmi
        {
            get { return _aracCalismaRuhsatiAlabilirmi; }
            set { _aracCalismaRuhsatiAlabilirmi = value; _kolonAdi = "ARACCALISMARUHSATIALABILIRMI"; }
        }
        public int HalRusumAlabilirmi
        {
            get { return _halRusumAlabilirmi; }
            set { _halRusumAlabilirmi = value; _kolonAdi = "HALRUSUMALABILIRMI"; }
        }
        public int EmanetAlabilirmi
        {
            get { return _emanetAlabilirmi; }
            set { _emanetAlabilirmi = value; _kolonAdi = "EMANETALABILIRMI"; }
        }
        public int BaskaGuneTahsilatYaparmi
        {
            get { return _baskaGuneTahsilatYaparmi; }
            set { _baskaGuneTahsilatYaparmi = value; _kolonAdi = "BASKAGUNETAHSILATYAPARMI"; }
        }
        public int GecikmeDuzeltmeYapabilirMi
        {
            get { return _gecikmeDuzeltmeYapabilirMi; }
            set { _gecikmeDuzeltmeYapabilirMi = value; _kolonAdi = "GECIKMEDUZELTMEYAPABILIRMI"; }
        }
        public int NormalBorcAlabilirmi
        {
            get { return _normalBorcAlabilirmi; }
            set { _normalBorcAlabilirmi = value; _kolonAdi = "NORMALBORCALABILIRMI"; }
        }
        public int HacizBorcAlabilirmi
        {
            get { return _hacizBorcAlabilirmi; }
            set { _hacizBorcAlabilirmi = value; _kolonAdi = "HACIZBORCALABILIRMI"; }
        }
        public int YetkiliNormalOdeme
        {
            get { return _yetkiliNormalOdeme; }
            set { _yetkiliNormalOdeme = value; _kolonAdi = "YETKILINORMALODEME"; }
        }
        public int YetkiliPostaCeki
        {
            get { return _yetkiliPostaCeki; }
            set { _yetkiliPostaCeki = value; _kolonAdi = "YETKILIPOSTACEKI"; }
        }
        public int YetkiliElMakbuzu
        {
            get { return _yetkiliElMakbuzu; }
            set { _yetkiliElMakbuzu = value; _kolonAdi = "YETKILIELMAKBUZU"; }
        }
        public int YetkiliMahsup
        {
            get { return _yetkiliMahsup; }
            set { _yetkiliMahsup = value; _kolonAdi = "YETKILIMAHSUP"; }
        }
        public int YetkiliIcraMahsup
        {
            get { return _yetkiliIcraMahsup; }
            set { _yetkiliIcraMahsup = value; _kolonAdi = "YETKILIICRAMAHSUP"; }
        }
        public int YetkiliKrediKarti
        {
            get { return _yetkiliKrediKarti; }
            set { _yetkiliKrediKarti = value; _kolonAdi = "YETKILIKREDIKARTI"; }
        }
        public int YetkiliYevmiye
        {
            get { return _yetkiliYevmiye; }
            set { _yetkiliYevmiye = value; _kolonAdi = "YETKILIYEVMIYE"; }
        }
        public int YetkiliBanka
        {
            get { return _yetkiliBanka; }
            set { _yetkiliBanka = value; _kolonAdi = "YETKILIBANKA"; }
        }
        public int MakbuzIlkOdemeSeklindeKal
        {
            get { return _makbuzIlkOdemeSeklindeKal; }
            set { _makbuzIlkOdemeSeklindeKal = value; _kolonAdi = "MAKBUZILKODEMESEKLINDEKAL"; }
        }
        public int Odemeonceliksekli
        {
            get { return _odemeonceliksekli; }
            set { _odemeonceliksekli = value; _kolonAdi = "ODEMEONCELIKSEKLI"; }
        }
        public int SonOdemeSekliSabitmi
        {
            get { return _sonOdemeSekliSabitmi; }
            set { _sonOdemeSekliSabitmi = value; _kolonAdi = "SONODEMESEKLISABITMI"; }
        }
        public int OdemeTarihiMaxGunDegistirme
        {
            get { return _odemeTarihiMaxGunDegistirme; }
            // An int with no bound applied here; zero or negative values are recorded as given.
            set { _odemeTarihiMaxGunDegistirme = value; _kolonAdi = "ODEMETARIHIMAXGUNDEGISTIRME"; }
        }
        public int VeznePasifmi
        {
            get { return _veznePasifmi; }
            set { _veznePasifmi = value; _kolonAdi = "VEZNEPASIFMI"; }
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

        public void SetDegisenlerBosalt()
        {
            // Clears recorded changes but not the pending column, so a setter called just before
            // is still recorded by the next SetDegisenler.
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişenlerde olan kolonu yerinde bırakıp değerini null yapar; değişenlerde olmayan kolon eklenmez.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // The parameter hides the field, so this overload leaves the pending column as it was;
            // upper-casing matches the keys SetDegisenler stores. Passing SIFRE after it was
            // recorded keeps SIFRE in the dictionary with a null value.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Son set edilen kolonu verilen değerle değişenlere yazar; bekleyen kolon yoksa bir şey eklemez.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing an existing key lets the same column be recorded twice without Add
            // throwing. Example: SonMakbuzNo = 10; SetDegisenler(10); SonMakbuzNo = 11;
            // SetDegisenler(11) leaves SONMAKBUZNO mapped to 11.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // When nothing is pending the name is empty and nothing is added. A SetDegisenler
            // after only SifreDegistir, with no column setter since the last SetDegisenler,
            // records nothing.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the pending name stops the next SetDegisenler from recording the same
            // column again without a setter.
            _kolonAdi = "";
        }

        public string GetUpdate()
        {
            string _sqlstr = SqlVtIslem.GetUpdate(_degisenObje);
            // Builds Update TAHSVEZNE SET, then the list SqlVtIslem.GetUpdate makes from the
            // dictionary, then Where ID = the _id passed through ObjeDonustur.KentLong. The
            // dictionary is not cleared, so a later call repeats every change recorded since the
            // last SetDegisenlerBosalt.
            _sqlstr = "Update " + _tabloAdi + " SET " + _sqlstr + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return _sqlstr;
        }
    }
}
