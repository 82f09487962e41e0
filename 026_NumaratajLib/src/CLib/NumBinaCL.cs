/*
 * Holds one building row of the NUMBINA table and tracks which columns a caller has changed, so
 * SQL can be built for only those columns. Each column setter stores its value and leaves that
 * column's name in _kolonAdi. A following SetDegisenler call moves the name and a value into the
 * _degisenObje map and clears _kolonAdi. GetInsert and GetUpdate pass the map to SqlVtIslem and
 * wrap the result with the table name, and an update also gets a Where on Id. The order that works
 * is: set a property, call SetDegisenler, repeat, then ask for the SQL.
 */
using System;
using System.Collections.Generic;
namespace Numarataj.Lib.CLib
{

    /// <summary>
    /// Runtime serialization copies every field, including the pending _kolonAdi and the change
    /// map, so unsaved changes travel with a serialized copy; any non-null NumCsbmCL or Sbt
    /// reference held here must itself be serializable.
    /// </summary>
    [Serializable()]
    public class NumBinaCL
    {

        /// <summary>
        /// Field initializers have already run, so the map exists and is empty here; the Clear call
        /// keeps the constructor correct if that initializer is ever removed.
        /// </summary>
        public NumBinaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }

        #region "Standart fonksiyonlar"
        /// <summary>
        /// The three flags default to false and are only reset in the constructor; no method in
        /// this class reads them, and the SQL builders ignore them.
        /// </summary>
        private bool _kayitVarmi = false;
        public bool KayitVarmi
        {
            set
            {
                _kayitVarmi = value;
            }
            get
            {
                return _kayitVarmi;
            }
        }

        private bool _kayitEdildimi = false;
        public bool KayitEdildimi
        {
            set
            {
                _kayitEdildimi = value;
            }
            get
            {
                return _kayitEdildimi;
            }
        }

        private bool _iptalEdildimi = false;
        public bool IptalEdildimi
        {
            set
            {
                _iptalEdildimi = value;
            }
            get
            {
                return _iptalEdildimi;
            }
        }

        /// <summary>
        /// SonucAciklama and Log are free text holders that never enter the change map or the
        /// generated SQL.
        /// </summary>
        private string _sonucAciklama = "";
        public string SonucAciklama
        {
            set
            {
                _sonucAciklama = value;
            }
            get
            {
                return _sonucAciklama;
            }
        }

        private string _log = "";
        public string Log
        {
            set
            {
                _log = value;
            }
            get
            {
                return _log;
            }
        }


        /// <summary>
        /// Handoff slot between a column setter and SetDegisenler: it holds the name of the column
        /// set most recently, and SetDegisenler empties it after use. Setting two columns in a row
        /// before calling SetDegisenler keeps only the second name.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Fixed table name used as the target of both GetUpdate and GetInsert; it has no setter,
        /// so every instance writes to NUMBINA.
        /// </summary>
        private string _tabloAdi = "NUMBINA";
        public string TabloAdi
        {
            get
            {
                return _tabloAdi;
            }
        }

        /// <summary>
        /// Maps an upper-case column name to the value to write. Only SetDegisenler adds keys, and
        /// each key appears at most once because an existing entry is removed before the new one is
        /// added.
        /// </summary>
        private Dictionary<string, Object> _degisenObje = new Dictionary<string, object>();

        /// <summary>
        /// The setter swaps in a whole new map, which callers can use to seed or copy changes;
        /// assigning null makes SetDegisenler and SetDegisenlerBosalt throw on their ContainsKey
        /// call.
        /// </summary>
        public Dictionary<string, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }




        #endregion "Standart fonksiyonlar"

        #region "Kolon Özellikleri:"
        /// <summary>
        /// Id is both a column and the key of GetUpdate's Where clause, which reads the _id field
        /// directly. Calling SetDegisenler right after setting Id also puts ID into the change map.
        /// </summary>
        private Int64 _id = 0;
        public Int64 Id
        {
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
            get
            {
                return _id;
            }
        }
        /// <summary>
        /// Every column property below follows the same rule: the setter stores the value and names
        /// its column, but records nothing until SetDegisenler is called.
        /// </summary>
        private string _binaDurumu = "";
        public string BinaDurumu
        {
            set
            {
                _binaDurumu = value;
                _kolonAdi = "BINADURUMU";
            }
            get
            {
                return _binaDurumu;
            }
        }
        /// <summary>
        /// Declared as Int64, while BinaYapiTipi below is int; keep the type the same when passing
        /// the value to SetDegisenler.
        /// </summary>
        private Int64 _binaNumaratajTipi = 0;
        public Int64 BinaNumaratajTipi
        {
            set
            {
                _binaNumaratajTipi = value;
                _kolonAdi = "BINANUMARATAJTIPI";
            }
            get
            {
                return _binaNumaratajTipi;
            }
        }

        private int _binaYapiTipi = 0;
        public int BinaYapiTipi
        {
            set
            {
                _binaYapiTipi = value;
                _kolonAdi = "BINAYAPITIPI";
            }
            get
            {
                return _binaYapiTipi;
            }
        }

        /// <summary>
        /// Links this building to a NumCsbmCL row; the loaded object, if any, is kept separately in
        /// CsbmBilgi.
        /// </summary>
        private Int64 _numCsbmid = 0;
        public Int64 NumCsbmid
        {
            set
            {
                _numCsbmid = value;
                _kolonAdi = "NUMCSBMID";
            }
            get
            {
                return _numCsbmid;
            }
        }
        private Int64 _kpsKodu = 0;
        public Int64 KpsKodu
        {
            set
            {
                _kpsKodu = value;
                _kolonAdi = "KPSKODU";
            }
            get
            {
                return _kpsKodu;
            }
        }
        private Int64 _binaNo = 0;
        public Int64 BinaNo
        {
            set
            {
                _binaNo = value;
                _kolonAdi = "BINANO";
            }
            get
            {
                return _binaNo;
            }
        }
        private Int64 _esBinaNo = 0;
        public Int64 EsBinaNo
        {
            set
            {
                _esBinaNo = value;
                _kolonAdi = "ESBINANO";
            }
            get
            {
                return _esBinaNo;
            }
        }
        private Int64 _esBinaKimlikNo = 0;
        public Int64 EsBinaKimlikNo
        {
            set
            {
                _esBinaKimlikNo = value;
                _kolonAdi = "ESBINAKIMLIKNO";
            }
            get
            {
                return _esBinaKimlikNo;
            }
        }
        private string _siteAdi = "";
        public string SiteAdi
        {
            set
            {
                _siteAdi = value;
                _kolonAdi = "SITEADI";
            }
            get
            {
                return _siteAdi;
            }
        }
        private string _blokAdi = "";
        public string BlokAdi
        {
            set
            {
                _blokAdi = value;
                _kolonAdi = "BLOKADI";
            }
            get
            {
                return _blokAdi;
            }
        }
        private string _postaKodu = "";
        public string PostaKodu
        {
            set
            {
                _postaKodu = value;
                _kolonAdi = "POSTAKODU";
            }
            get
            {
                return _postaKodu;
            }
        }
        private string _diskapiNo = "";
        public string DiskapiNo
        {
            set
            {
                _diskapiNo = value;
                _kolonAdi = "DISKAPINO";
            }
            get
            {
                return _diskapiNo;
            }
        }

        private Int64 _nitelik = 0;

        public Int64 Nitelik
        {
            set
            {
                _nitelik = value;
                _kolonAdi = "NITELIK";
            }
            get
            {
                return _nitelik;
            }
        }
        private string _kpsAda = "";
        public string KpsAda
        {
            set
            {
                _kpsAda = value;
                _kolonAdi = "KPSADA";
            }
            get
            {
                return _kpsAda;
            }
        }
        private string _kpsPafta = "";
        public string KpsPafta
        {
            set
            {
                _kpsPafta = value;
                _kolonAdi = "KPSPAFTA";
            }
            get
            {
                return _kpsPafta;
            }
        }
        private string _kpsParsel = "";
        public string KpsParsel
        {
            set
            {
                _kpsParsel = value;
                _kolonAdi = "KPSPARSEL";
            }
            get
            {
                return _kpsParsel;
            }
        }
        private Int64 _tanitimSekli = 0;
        public Int64 TanitimSekli
        {
            set
            {
                _tanitimSekli = value;
                _kolonAdi = "TANITIMSEKLI";
            }
            get
            {
                return _tanitimSekli;
            }
        }
        /// <summary>
        /// The column name drops the Num prefix of the property, so search for EMLAKFIYATCSBMID
        /// when tracing this value in SQL.
        /// </summary>
        private Int64 _numEmlakFiyatCSBMID = 0;
        public Int64 NumEmlakFiyatCSBMID
        {
            set
            {
                _numEmlakFiyatCSBMID = value;
                _kolonAdi = "EMLAKFIYATCSBMID";
            }
            get
            {
                return _numEmlakFiyatCSBMID;
            }
        }
        private int _emlakTuru = 0;
        public int EmlakTuru
        {
            set
            {
                _emlakTuru = value;
                _kolonAdi = "EMLAKTURU";
            }
            get
            {
                return _emlakTuru;
            }
        }
        private int _numaratajemlakTuru = 0;
        public int NumaratajemlakTuru
        {
            set
            {
                _numaratajemlakTuru = value;
                _kolonAdi = "NUMARATAJEMLAKTURU";
            }
            get
            {
                return _numaratajemlakTuru;
            }
        }
        /// <summary>
        /// This setter names no column, so a SetDegisenler call right after it records nothing if
        /// _kolonAdi was already empty, and the value never reaches the generated SQL.
        /// </summary>
        private string _emlakTuruAdi = "";
        public string EmlakTuruAdi
        {
            set
            {
                _emlakTuruAdi = value;
            }
            get
            {
                return _emlakTuruAdi;
            }
        }
        /// <summary>
        /// Pafta and Parsel are strings and Ada is Int64 here; NumBinaParselCL stores Parsel as
        /// Int64.
        /// </summary>
        private string _pafta = "";
        public string Pafta
        {
            set
            {
                _pafta = value;
                _kolonAdi = "PAFTA";
            }
            get
            {
                return _pafta;
            }
        }
        private Int64 _ada = 0;
        public Int64 Ada
        {
            set
            {
                _ada = value;
                _kolonAdi = "ADA";
            }
            get
            {
                return _ada;
            }
        }
        private string _parsel = "";
        public string Parsel
        {
            set
            {
                _parsel = value;
                _kolonAdi = "PARSEL";
            }
            get
            {
                return _parsel;
            }
        }
        /// <summary>
        /// Areas, ratios and map coordinates in this class use decimal, so values keep their exact
        /// scale instead of the rounding of float or double.
        /// </summary>
        private decimal _arsaAlani = 0;

        public decimal ArsaAlani
        {
            set
            {
                _arsaAlani = value;
                _kolonAdi = "ARSAALANI";
            }
            get
            {
                return _arsaAlani;
            }
        }
        /// <summary>
        /// The restriction and completion dates are nullable. Passing a null to SetDegisenler
        /// records the column with a null value rather than skipping it.
        /// </summary>
        private DateTime? _kisitlilikBaslangicTarihi;
        public DateTime? KisitlilikBaslangicTarihi
        {
            set
            {
                _kisitlilikBaslangicTarihi = value;
                _kolonAdi = "KISITLILIKBASLANGICTARIHI";

            }
            get
            {
                return _kisitlilikBaslangicTarihi;
            }
        }
        private DateTime? _kisitlilikBitisTarihi;
        public DateTime? KisitlilikBitisTarihi
        {
            set
            {
                _kisitlilikBitisTarihi = value;
                _kolonAdi = "KISITLILIKBITISTARIHI";
            }
            get
            {
                return _kisitlilikBitisTarihi;
            }
        }

        private decimal _kisitlilikOran = 0;
        public decimal KisitlilikOran
        {
            set
            {
                _kisitlilikOran = value;
                _kolonAdi = "KISITLILIKORAN";
            }
            get
            {
                return _kisitlilikOran;
            }
        }

        /// <summary>
        /// The yes/no style fields here and below are plain integers, not bool. Some are int and
        /// some are Int64, so the type of the value stored in the map follows what the caller
        /// passes.
        /// </summary>
        private int _hazineArazisiMi = 0;
        public int HazineArazisiMi
        {
            set
            {
                _hazineArazisiMi = value;
                _kolonAdi = "HAZINEARAZISIMI";
            }
            get
            {
                return _hazineArazisiMi;
            }
        }

        /// <summary>
        /// Column name BINAPAY differs from the property name BinaPayi; when grepping SQL or logs,
        /// use the string set here.
        /// </summary>
        private Int64 _binaPayi = 0;
        public Int64 BinaPayi
        {
            set
            {
                _binaPayi = value;
                _kolonAdi = "BINAPAY";
            }
            get
            {
                return _binaPayi;
            }
        }
        /// <summary>
        /// The column is BINAPAYDA, not a spelling of the property name; together with BinaPayi it
        /// forms a numerator and denominator pair.
        /// </summary>
        private Int64 _binaPaydasi = 0;
        public Int64 BinaPaydasi
        {
            set
            {
                _binaPaydasi = value;
                _kolonAdi = "BINAPAYDA";
            }
            get
            {
                return _binaPaydasi;
            }
        }
        private decimal _binaArsaAlani = 0;
        public decimal BinaArsaAlani
        {
            set
            {
                _binaArsaAlani = value;
                _kolonAdi = "BINAARSAALANI";
            }
            get
            {
                return _binaArsaAlani;
            }
        }
        private DateTime? _binaBitisTarihi = null;
        public DateTime? BinaBitisTarihi
        {
            set
            {
                _binaBitisTarihi = value;
                _kolonAdi = "BINABITISTARIHI";
            }
            get
            {
                return _binaBitisTarihi;
            }
        }

        private DateTime? _binaMuafBitisTarihi = null;
        public DateTime? BinaMuafBitisTarihi
        {
            set
            {
                _binaMuafBitisTarihi = value;
                _kolonAdi = "BINAMUAFBITISTARIHI";
            }
            get
            {
                return _binaMuafBitisTarihi;
            }
        }




        /// <summary>
        /// The property name spells Kalorofer while its column is BINAKALORIFERVARMI; code that
        /// builds column names from property names would not find this one.
        /// </summary>
        private Int64 _binaKaloroferVarmi = 0;
        public Int64 BinaKaloroferVarmi
        {
            set
            {
                _binaKaloroferVarmi = value;
                _kolonAdi = "BINAKALORIFERVARMI";
            }
            get
            {
                return _binaKaloroferVarmi;
            }
        }
        private Int64 _binaAsansorVarmi = 0;
        public Int64 BinaAsansorVarmi
        {
            set
            {
                _binaAsansorVarmi = value;
                _kolonAdi = "BINAASANSORVARMI";
            }
            get
            {
                return _binaAsansorVarmi;
            }
        }


        /// <summary>
        /// The backing field name contains a dotless Turkish ı while the property uses a plain i;
        /// rename with care because the two identifiers differ.
        /// </summary>
        private int _binaMerkeziIsıtmaVarmi = 0;
        public int BinaMerkeziIsitmaVarmi
        {
            set
            {
                _binaMerkeziIsıtmaVarmi = value;
                _kolonAdi = "BINAMERKEZIISITMAVARMI";
            }
            get
            {
                return _binaMerkeziIsıtmaVarmi;
            }
        }

        private int _toplamKatSayisi = 0;
        public int ToplamKatSayisi
        {
            set
            {
                _toplamKatSayisi = value;
                _kolonAdi = "TOPLAMKATSAYISI";
            }
            get
            {
                return _toplamKatSayisi;
            }
        }
        /// <summary>
        /// The column for the independent unit count is the short name BBSAYISI.
        /// </summary>
        private int _bagimsizBolumSayisi = 0;
        public int BagimsizBolumSayisi
        {
            set
            {
                _bagimsizBolumSayisi = value;
                _kolonAdi = "BBSAYISI";
            }
            get
            {
                return _bagimsizBolumSayisi;
            }
        }

        private int _asmaKatSayisi = 0;
        public int AsmaKatSayisi
        {
            set
            {
                _asmaKatSayisi = value;
                _kolonAdi = "ASMAKATSAYISI";
            }
            get
            {
                return _asmaKatSayisi;
            }
        }

        private int _garajVarMi = 0;
        public int GarajVarMi
        {
            set
            {
                _garajVarMi = value;
                _kolonAdi = "GARAJVARMI";
            }
            get
            {
                return _garajVarMi;
            }
        }
        private int _havuzVarMi = 0;
        public int HavuzVarMi
        {
            set
            {
                _havuzVarMi = value;
                _kolonAdi = "HAVUZVARMI";
            }
            get
            {
                return _havuzVarMi;
            }

        }
        private int _kapiciDairesiVarMi = 0;
        public int KapiciDairesiVarMi
        {
            set
            {
                _kapiciDairesiVarMi = value;
                _kolonAdi = "KAPICIDAIRESIVARMI";
            }
            get
            {
                return _kapiciDairesiVarMi;
            }
        }

        /// <summary>
        /// The column drops the Sayisi suffix (BODRUMZEMINALT); the next property does the same
        /// with BODRUMZEMINUST.
        /// </summary>
        private int _bodrumZeminAltSayisi = 0;
        public int BodrumZeminAltSayisi
        {
            set
            {
                _bodrumZeminAltSayisi = value;
                _kolonAdi = "BODRUMZEMINALT";
            }
            get
            {
                return _bodrumZeminAltSayisi;
            }
        }
        private int _bodrumZeminUstSayisi = 0;
        public int BodrumZeminUstSayisi
        {
            set
            {
                _bodrumZeminUstSayisi = value;
                _kolonAdi = "BODRUMZEMINUST";
            }
            get
            {
                return _bodrumZeminUstSayisi;
            }
        }
        /// <summary>
        /// This field and the next two have no initializer and start at the Int64 default of 0, the
        /// same start value as the initialized fields.
        /// </summary>
        private Int64 _sbtKullanimTuruID;
        public Int64 SbtKullanimTuruId
        {
            set
            {
                _sbtKullanimTuruID = value;
                _kolonAdi = "SBTKULLANIMTURUID";
            }
            get
            {
                return _sbtKullanimTuruID;
            }
        }


        private Int64 _sbtInsaatTuruID;
        public Int64 SbtInsaatTuruId
        {
            set
            {
                _sbtInsaatTuruID = value;
                _kolonAdi = "SBTINSAATTURUID";
            }
            get
            {
                return _sbtInsaatTuruID;
            }
        }

        private Int64 _sbtInsaatSinifiID;
        public Int64 SbtInsaatSinifiId
        {
            set
            {
                _sbtInsaatSinifiID = value;
                _kolonAdi = "SBTINSAATSINIFIID";
            }
            get
            {
                return _sbtInsaatSinifiID;
            }
        }

        private Int64 _sbtAraziTipiID = 0;
        public Int64 SbtAraziTipiId
        {
            set
            {
                _sbtAraziTipiID = value;
                _kolonAdi = "SBTARAZITIPIID";
            }
            get
            {
                return _sbtAraziTipiID;
            }
        }
        private decimal _haritaEnlem = 0;
        public decimal HaritaEnlem
        {
            set
            {
                _haritaEnlem = value;
                _kolonAdi = "HARITAENLEM";
            }
            get
            {
                return _haritaEnlem;
            }
        }

        private decimal _haritaBoylam = 0;
        public decimal HaritaBoylam
        {
            set
            {
                _haritaBoylam = value;
                _kolonAdi = "HARITABOYLAM";
            }
            get
            {
                return _haritaBoylam;
            }
        }

        /// <summary>
        /// The property identifier itself contains the Turkish letters ı, so callers must type it
        /// exactly; its column name is plain ASCII.
        /// </summary>
        private int _yapiRuhsatıVarmı = 0;
        public int YapiRuhsatıVarmı
        {
            set
            {
                _yapiRuhsatıVarmı = value;
                _kolonAdi = "YAPIRUHSATIVARMI";
            }
            get
            {
                return _yapiRuhsatıVarmı;
            }
        }


        private Int64 _pasifMi = 0;
        public Int64 PasifMi
        {
            set
            {
                _pasifMi = value;
                _kolonAdi = "PASIFMI";
            }
            get
            {
                return _pasifMi;
            }
        }
        private string _mevki = "";
        public string Mevki
        {
            set
            {
                _mevki = value;
                _kolonAdi = "MEVKI";
            }
            get
            {
                return _mevki;
            }
        }
        /// <summary>
        /// BeyanSayisi has no column name, so it is kept in memory only and never enters the change
        /// map.
        /// </summary>
        private int _beyanSayisi = 0;
        public int BeyanSayisi
        {
            set
            {
                _beyanSayisi = value;
            }
            get
            {
                return _beyanSayisi;
            }

        }

        /// <summary>
        /// The column uses the PASIFLESME spelling, and so do the next two properties, while the
        /// property names use Pasiflestirme.
        /// </summary>
        private DateTime? _pasiflestirmeTarihi;
        public DateTime? PasiflestirmeTarihi
        {
            set
            {
                _pasiflestirmeTarihi = value;
                _kolonAdi = "PASIFLESMETARIHI";
            }
            get
            {
                return _pasiflestirmeTarihi;
            }
        }

        private Int64 _pasiflestirmeNedeni = 0;
        public Int64 PasiflestirmeNedeni
        {
            set
            {
                _pasiflestirmeNedeni = value;
                _kolonAdi = "PASIFLESMENEDENI";
            }
            get
            {
                return _pasiflestirmeNedeni;
            }
        }

        /// <summary>
        /// Unlike the other strings this field has no initializer, so it reads as null until set;
        /// PASIFLESMENEDENIDIGERACK is its column.
        /// </summary>
        private string _pasiflestirmeNedeniDiger;
        public string PasiflestirmeNedeniDiger
        {
            set
            {
                _pasiflestirmeNedeniDiger = value;
                _kolonAdi = "PASIFLESMENEDENIDIGERACK";
            }
            get
            {
                return _pasiflestirmeNedeniDiger;
            }
        }

        private int _arsaTipi = 0;
        public int ArsaTipi
        {
            set
            {
                _arsaTipi = value;
                _kolonAdi = "ARSATIPI";
            }
            get
            {
                return _arsaTipi;
            }
        }


        /// <summary>
        /// LogIslemNo also starts as null here, while the same field in NumBinaParselCL starts as
        /// an empty string.
        /// </summary>
        private string _logIslemNo;
        public string LogIslemNo
        {
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
            get
            {
                return _logIslemNo;
            }
        }

        private Int64 _ilkKayitKullaniciId = 0;
        public Int64 IlkKayitKullaniciId
        {
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
            get
            {
                return _ilkKayitKullaniciId;
            }
        }

        private Int64 _sonKayitKullaniciId = 0;
        public Int64 SonKayitKullaniciId
        {
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
            get
            {
                return _sonKayitKullaniciId;
            }
        }

        private DateTime? _ilkKayitTarihi;
        public DateTime? IlkKayitTarihi
        {
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
            get
            {
                return _ilkKayitTarihi;
            }
        }
        private DateTime? _sonKayitTarihi;
        public DateTime? SonKayitTarihi
        {
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
            get
            {
                return _sonKayitTarihi;
            }
        }
        private Int64 _linkId = 0;
        public Int64 LinkId
        {
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
            get
            {
                return _linkId;
            }
        }
        /// <summary>
        /// UavtLog names no column, so like BeyanSayisi it stays out of the change map.
        /// </summary>
        private Int64 _uavtLog = 0;
        public Int64 UavtLog
        {
            set
            {
                _uavtLog = value;
            }
            get
            {
                return _uavtLog;
            }
        }

        /// <summary>
        /// These related objects carry no column names and never touch _kolonAdi; the SQL builders
        /// ignore them, and only their Id columns such as NumCsbmid are saved.
        /// </summary>
        private NumCsbmCL _csbmBilgi;
        public NumCsbmCL CsbmBilgi
        {
            set
            {
                _csbmBilgi = value;
            }
            get
            {
                return _csbmBilgi;
            }
        }
        private NumCsbmCL _emlakCsbmBilgi;
        public NumCsbmCL EmlakCsbmBilgi
        {
            set
            {
                _emlakCsbmBilgi = value;
            }
            get
            {
                return _emlakCsbmBilgi;
            }
        }

        private SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL _InsaatTuruBilgi;
        public SabitTanitimlar.Lib.CLib.SbtInsaatTuruCL InsaatTuruBilgi
        {
            set
            {
                _InsaatTuruBilgi = value;
            }
            get
            {
                return _InsaatTuruBilgi;
            }
        }

        private SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL _InsaatSinifiBilgi;
        public SabitTanitimlar.Lib.CLib.SbtInsaatSinifiCL InsaatSinifiBilgi
        {
            set
            {
                _InsaatSinifiBilgi = value;
            }
            get
            {
                return _InsaatSinifiBilgi;
            }
        }
        private SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL _KullanimTuruBilgi;
        public SabitTanitimlar.Lib.CLib.SbtKullanimTuruCL KullanimTuruBilgi
        {
            set
            {
                _KullanimTuruBilgi = value;
            }
            get
            {
                return _KullanimTuruBilgi;
            }
        }
        private SabitTanitimlar.Lib.CLib.SbtAraziTipiCL _AraziTipiBilgi;
        public SabitTanitimlar.Lib.CLib.SbtAraziTipiCL AraziTipiBilgi
        {
            set
            {
                _AraziTipiBilgi = value;
            }
            get
            {
                return _AraziTipiBilgi;
            }
        }


        #endregion "Class Ait Say Özellikleri"

        #region "Standart fonksiyonlar"
        /// <summary>
        /// Empties the whole change map so the next GetInsert or GetUpdate starts from nothing;
        /// call it after a successful save or before reusing the object.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// The parameter shadows the _kolonAdi field, so this overload leaves the pending column
        /// name untouched. A null argument throws on ToUpper.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // ToUpper uses the current culture, so under a Turkish culture a lowercase i becomes a
            // dotted İ and would not match a stored key; pass names already in upper case.
            _kolonAdi = _kolonAdi.ToUpper();

            // A name already in the map keeps its key but gets a null value instead of being
            // removed, so the column stays in the change set; a name not in the map is not added.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Records the pending column with param as its value. The map stores param, not the
        /// property's current value, so pass the value just assigned. Example: after BinaNo = 12
        /// the pending name is BINANO, and SetDegisenler(12) stores BINANO→12. Doing BinaNo = 12,
        /// then SiteAdi = "A", then SetDegisenler("A") stores only SITEADI, because the second
        /// setter replaced the pending name.
        /// </summary>
        public void SetDegisenler(Object param)
        {
            // Column names from the setters are already upper case, so this line matters only if
            // _kolonAdi is filled another way; it throws if the field was made null.
            _kolonAdi = _kolonAdi.ToUpper();
            // Dictionary.Add throws on a duplicate key, so removing first lets a second write to
            // the same column replace the first (last value wins).
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // When no setter ran since the last call, _kolonAdi is empty and nothing is stored, so
            // repeated SetDegisenler calls without a setter are harmless.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // Clearing the pending name forces each recorded change to come from a fresh setter
            // call.
            _kolonAdi = "";
        }

        /// <summary>
        /// Builds the UPDATE text from the current change map. The map is not cleared afterwards,
        /// so call SetDegisenlerBosalt after saving or the same columns appear again next time.
        /// </summary>
        public string GetUpdate()
        {
            string SQL = "";

            SQL = BelmeRo.Lib.Vt.SqlVtIslem.GetUpdate(_degisenObje);
            // The Where uses the Id held now, so set Id to the target row before calling this. If
            // ID itself was recorded through SetDegisenler, it is also inside the SET part that
            // SqlVtIslem returns.
            SQL = "Update " + _tabloAdi + " SET " + SQL + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id);

            return SQL;
        }

        /// <summary>
        /// Builds the INSERT text from the recorded columns only. Columns never passed through
        /// SetDegisenler are left out however their properties are set, and no ID is added unless
        /// it was recorded.
        /// </summary>
        public string GetInsert()
        {
            string SQL = "";

            SQL = BelmeRo.Lib.Vt.SqlVtIslem.GetInsert(_degisenObje);
            SQL = "Insert INTO " + _tabloAdi + " " + SQL;

            return SQL;
        }
        /// <summary>
        /// Returns whatever SqlVtIslem builds from the change map, with no table name or key added,
        /// unlike the two SQL builders above.
        /// </summary>
        public string GetLog()
        {
            string SQL = BelmeRo.Lib.Vt.SqlVtIslem.GetLog(_degisenObje);

            return SQL;
        }
        #endregion
    }
}
