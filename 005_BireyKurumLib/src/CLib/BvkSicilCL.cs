/*
 * Holds one BVKSICIL row as typed fields and turns the columns a caller has marked into SQL text.
 * Each mapped setter stores its value and leaves that column's name in a single pending slot. The
 * next SetDegisenler call upper-cases the name, stores the given value under it in the change
 * dictionary (replacing any earlier entry), and then empties the slot. A setter and its
 * SetDegisenler must therefore run as a pair, in that order. GetUpdate, GetInsert and GetLog read
 * only that dictionary, though GetUpdate also takes the row key from the Id field.
 * SetDegisenlerBosalt either empties the dictionary or sets one entry to null.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace BireyKurum.Lib.CLib
{
    /// <summary>
    /// Record for one row of BVKSICIL, the register of persons and institutions. A mapped setter
    /// names its column; SetDegisenler right after records the value, and only recorded columns
    /// reach the SQL. The ...Bilgisi members carry rows read from other tables and map no column.
    /// </summary>
    public class BvkSicilCL
    {
        /// <summary>
        /// These status flags and messages are only stored and returned by their properties; no
        /// method in this class reads or sets them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// The one pending column name; each mapped setter overwrites it, so after Adi = "A";
        /// Soyadi = "B"; SetDegisenler(x) only SOYADI is recorded, with x. An empty string means
        /// nothing is pending.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Used as the table in all three SQL strings; replacing it through TabloAdi sends
        /// GetUpdate and GetInsert to that other table.
        /// </summary>
        private string _tabloAdi = "BVKSICIL"; // Tablonun adı
        /// <summary>
        /// Change set keyed by upper-case column name, holding at most one value per column; it is
        /// the only source of the SET list, INSERT columns and log text, and entries stay until
        /// SetDegisenlerBosalt removes them.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _kodu = 0;
        private string _adi = "";
        private string _soyadi = "";
        private long _sbtSicilGrupId = 0;
        private SbtSicilGrupCL _sicilGrup;
        private long _mukelefTipi = 0;
        private int _subeMi = 0;
        private string _subeAdi = "";
        private bool _subeVarmi = false;
        private long _kamuSicilimi = 0;
        private long _tcKimlikNo = 0;
        private string _vergiDairesi = "";
        private string _vergiNo = "";
        private string _yetkilisi = "";
        private string _yetkilisiSoyadi = "";
        private string _unvani = "";
        private string _babaAdi = "";
        private string _anaAdi = "";
        private long _dogumYeriTabloKodu = 0;
        private long _dogumYeriId = 0;
        private string _dogumYeri = "";
        private NumIlceCL _dogumYeriBilgisi;
        /// <summary>
        /// Dates are nullable and start as null, while numbers start at 0 and strings at empty, so
        /// an unset date differs from any real date.
        /// </summary>
        private DateTime? _dogumTarihi;
        private DateTime? _olumTarihi;
        private int _olumDurumu = 0;
        private int _emeklilikDurumu = 0;
        private DateTime? _emeklilikTarihi;
        private long _ozelNo = 0;
        private long _cinsiyet = 0;
        private long _medeniHali = 0;
        private long _kanGrubu = 0;
        private long _dini = 0;
        private long _sbtUyrukId = 0;
        private long _sbtMeslekId = 0;
        private string _kimlikSeri = "";
        private string _kimlikSeriNo = "";
        private long _numIlIdKimlikNufusKayit = 0;
        private long _numIlceIdKimlikNufusKayit = 0;
        private string _kimlikNufusKayitMahalleKoy = "";
        private string _kimlikCiltNo = "";
        private string _kimlikAileSiraNo = "";
        private string _kimlikSiraNo = "";
        private long _kimlikVerildigiYeTablorKodu = 0;
        private long _kimlikVerildigiYerId = 0;
        private string _kimlikVerildigiYer = "";
        private NumIlceCL _kimlikVerildigiYeriBilgisi;
        private long _kimlikVerililisNedeni = 0;
        private string _kimlikKayitNo = "";
        private DateTime? _kimlikKayitTarihi;
        private string _evTelefonu = "";
        private string _isTelefonu = "";
        private string _isDahiliNo = "";
        private string _cepTelefonu = "";
        private string _faxs = "";
        private string _ePosta = "";
        private string _webAdresi = "";
        private long _numBagimsizBolumIdSicil = 0;
        private NumBagimsizBolumCL _sicilAdresBilgisi;
        private string _sicilAdres = "";
        private long _numBagimsizBolumIdFirma = 0;
        private NumBagimsizBolumCL _firmaAdresBilgisi;
        private long _numBagimsizBolumIdDiger1 = 0;
        private NumBagimsizBolumCL _diger1AdresBilgisi;
        private long _numBagimsizBolumIdDiger2 = 0;
        private NumBagimsizBolumCL _diger2AdresBilgisi;
        private string _ilDisiDuzAdres = "";
        private string _duzAdres = "";
        private long _yazismaAdresKodu = 0;
        private string _seciliAdres = "";
        private string _uyari = "";
        private string _emlakUyari = "";
        private string _aciklama = "";
        private string _ozelNot = "";
        private string _odaSicilNo = "";
        private long _sbtMeslekOdaId = 0;
        private string _odaSicilBelgeNo = "";
        private string _sigortaSicilNo = "";
        private DateTime? _sonGecerlilikTarihi;
        private string _verenMakam = "";
        private int _kpsBilgileriGuncelmi = 0;
        private int _tebligatGonderilmez = 0;
        private string _eKepAdres = "";
        private int _eTebligatVarmi = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private long _linkId = 0;

        public bool KayitVarmi { get => _kayitVarmi; set => _kayitVarmi = value; }
        public bool KayitEdildimi { get => _kayitEdildimi; set => _kayitEdildimi = value; }
        public bool IptalEdildimi { get => _iptalEdildimi; set => _iptalEdildimi = value; }
        public string Log { get => _log; set => _log = value; }
        public string SonucAciklama { get => _sonucAciklama; set => _sonucAciklama = value; }
        public string TabloAdi { get => _tabloAdi; set => _tabloAdi = value; }
        /// <summary>
        /// Replacing the dictionary here makes later SetDegisenler calls and all three SQL builders
        /// work on the new instance, and entries in the old one are no longer seen.
        /// </summary>
        public Dictionary<string, object> DegisenObje { get => _degisenObje; set => _degisenObje = value; }

        public long Id
        {
            get => _id;
            // ID is mapped like any other column, so recording it puts ID into the change set,
            // while GetUpdate takes its WHERE key from this field whether or not ID was recorded.
            set { _id = value; _kolonAdi = "ID"; }
        }
        public long Kodu
        {
            get => _kodu;
            set { _kodu = value; _kolonAdi = "KODU"; }
        }
        public string Adi
        {
            get => _adi;
            set { _adi = value; _kolonAdi = "ADI"; }
        }
        public string Soyadi
        {
            get => _soyadi;
            set { _soyadi = value; _kolonAdi = "SOYADI"; }
        }
        public long SbtSicilGrupId
        {
            get => _sbtSicilGrupId;
            set { _sbtSicilGrupId = value; _kolonAdi = "SBTSICILGRUPID"; }
        }
        /// <summary>
        /// This setter does not touch the pending name, so in Kodu = 5; SicilGrup = g;
        /// SetDegisenler(5) the KODU column is still the one recorded.
        /// </summary>
        public SbtSicilGrupCL SicilGrup { get => _sicilGrup; set => _sicilGrup = value; }
        public long MukelefTipi
        {
            get => _mukelefTipi;
            // Column strings do not always match the property name: this one writes MUKELLEFTIPI,
            // and the string, not the property name, is what reaches the SQL.
            set { _mukelefTipi = value; _kolonAdi = "MUKELLEFTIPI"; }
        }
        public int SubeMi
        {
            get => _subeMi;
            set { _subeMi = value; _kolonAdi = "SUBEMI"; }
        }
        public string SubeAdi
        {
            get => _subeAdi;
            set { _subeAdi = value; _kolonAdi = "SUBEADI"; }
        }
        /// <summary>
        /// Unlike SubeMi and SubeAdi, SubeVarmi maps no column; setting only this property and then
        /// calling SetDegisenler records a column only if an earlier mapped setter left one
        /// pending.
        /// </summary>
        public bool SubeVarmi { get => _subeVarmi; set => _subeVarmi = value; }
        public long KamuSicilimi
        {
            get => _kamuSicilimi;
            set { _kamuSicilimi = value; _kolonAdi = "KAMUSICILIMI"; }
        }
        public long TcKimlikNo
        {
            get => _tcKimlikNo;
            set { _tcKimlikNo = value; _kolonAdi = "TCKIMLIKNO"; }
        }
        public string VergiDairesi
        {
            get => _vergiDairesi;
            set { _vergiDairesi = value; _kolonAdi = "VERGIDAIRESI"; }
        }
        public string VergiNo
        {
            get => _vergiNo;
            set { _vergiNo = value; _kolonAdi = "VERGINO"; }
        }
        public string Yetkilisi
        {
            get => _yetkilisi;
            set { _yetkilisi = value; _kolonAdi = "YETKILISI"; }
        }
        public string YetkilisiSoyadi
        {
            get => _yetkilisiSoyadi;
            // The column written is YETKILISISOYAD, shorter than the property name.
            set { _yetkilisiSoyadi = value; _kolonAdi = "YETKILISISOYAD"; }
        }
        public string Unvani
        {
            get => _unvani;
            set { _unvani = value; _kolonAdi = "UNVANI"; }
        }
        public string BabaAdi
        {
            get => _babaAdi;
            set { _babaAdi = value; _kolonAdi = "BABAADI"; }
        }
        public string AnaAdi
        {
            get => _anaAdi;
            set { _anaAdi = value; _kolonAdi = "ANAADI"; }
        }
        public long DogumYeriTabloKodu
        {
            get => _dogumYeriTabloKodu;
            set { _dogumYeriTabloKodu = value; _kolonAdi = "DOGUMYERITABLOKODU"; }
        }
        public long DogumYeriId
        {
            get => _dogumYeriId;
            set { _dogumYeriId = value; _kolonAdi = "DOGUMYERIID"; }
        }
        public string DogumYeri
        {
            get => _dogumYeri;
            set { _dogumYeri = value; _kolonAdi = "DOGUMYERI"; }
        }
        /// <summary>
        /// This object is not kept in step with DogumYeriId or DogumYeri by this class; setting one
        /// leaves the others as they were, and only the id and the text have columns.
        /// </summary>
        public NumIlceCL DogumYeriBilgisi { get => _dogumYeriBilgisi; set => _dogumYeriBilgisi = value; }
        public DateTime? DogumTarihi
        {
            get => _dogumTarihi;
            set { _dogumTarihi = value; _kolonAdi = "DOGUMTARIHI"; }
        }
        public DateTime? OlumTarihi
        {
            get => _olumTarihi;
            set { _olumTarihi = value; _kolonAdi = "OLUMTARIHI"; }
        }
        public int OlumDurumu
        {
            get => _olumDurumu;
            set { _olumDurumu = value; _kolonAdi = "OLUMDURUMU"; }
        }
        public int EmeklilikDurumu
        {
            get => _emeklilikDurumu;
            set { _emeklilikDurumu = value; _kolonAdi = "EMEKLILIKDURUMU"; }
        }
        public DateTime? EmeklilikTarihi
        {
            get => _emeklilikTarihi;
            set { _emeklilikTarihi = value; _kolonAdi = "EMEKLILIKTARIHI"; }
        }
        public long OzelNo
        {
            get => _ozelNo;
            set { _ozelNo = value; _kolonAdi = "OZELNO"; }
        }
        public long Cinsiyet
        {
            get => _cinsiyet;
            // Cinsiyet writes the column CINSIYETI.
            set { _cinsiyet = value; _kolonAdi = "CINSIYETI"; }
        }
        public long MedeniHali
        {
            get => _medeniHali;
            set { _medeniHali = value; _kolonAdi = "MEDENIHALI"; }
        }
        public long KanGrubu
        {
            get => _kanGrubu;
            set { _kanGrubu = value; _kolonAdi = "KANGRUBU"; }
        }
        public long Dini
        {
            get => _dini;
            set { _dini = value; _kolonAdi = "DINI"; }
        }
        public long SbtUyrukId
        {
            get => _sbtUyrukId;
            set { _sbtUyrukId = value; _kolonAdi = "SBTUYRUKID"; }
        }
        public long SbtMeslekId
        {
            get => _sbtMeslekId;
            set { _sbtMeslekId = value; _kolonAdi = "SBTMESLEKID"; }
        }
        public string KimlikSeri
        {
            get => _kimlikSeri;
            set { _kimlikSeri = value; _kolonAdi = "KIMLIKSERI"; }
        }
        public string KimlikSeriNo
        {
            get => _kimlikSeriNo;
            set { _kimlikSeriNo = value; _kolonAdi = "KIMLIKSERINO"; }
        }
        public long NumIlIdKimlikNufusKayit
        {
            get => _numIlIdKimlikNufusKayit;
            set { _numIlIdKimlikNufusKayit = value; _kolonAdi = "NUMILIDKIMLIKNUFUSKAYIT"; }
        }
        public long NumIlceIdKimlikNufusKayit
        {
            get => _numIlceIdKimlikNufusKayit;
            set { _numIlceIdKimlikNufusKayit = value; _kolonAdi = "NUMILCEIDKIMLIKNUFUSKAYIT"; }
        }
        public string KimlikNufusKayitMahalleKoy
        {
            get => _kimlikNufusKayitMahalleKoy;
            set { _kimlikNufusKayitMahalleKoy = value; _kolonAdi = "KIMLIKNUFUSKAYITMAHALLEKOY"; }
        }
        public string KimlikCiltNo
        {
            get => _kimlikCiltNo;
            set { _kimlikCiltNo = value; _kolonAdi = "KIMLIKCILTNO"; }
        }
        public string KimlikAileSiraNo
        {
            get => _kimlikAileSiraNo;
            set { _kimlikAileSiraNo = value; _kolonAdi = "KIMLIKAILESIRANO"; }
        }
        public string KimlikSiraNo
        {
            get => _kimlikSiraNo;
            set { _kimlikSiraNo = value; _kolonAdi = "KIMLIKSIRANO"; }
        }
        public long KimlikVerildigiYeTablorKodu
        {
            get => _kimlikVerildigiYeTablorKodu;
            // The property is spelled KimlikVerildigiYeTablorKodu, but the column string is
            // KIMLIKVERILDIGIYERTABLOKODU, and the string is what the SQL uses.
            set { _kimlikVerildigiYeTablorKodu = value; _kolonAdi = "KIMLIKVERILDIGIYERTABLOKODU"; }
        }
        public long KimlikVerildigiYerId
        {
            get => _kimlikVerildigiYerId;
            set { _kimlikVerildigiYerId = value; _kolonAdi = "KIMLIKVERILDIGIYERID"; }
        }
        public string KimlikVerildigiYer
        {
            get => _kimlikVerildigiYer;
            set { _kimlikVerildigiYer = value; _kolonAdi = "KIMLIKVERILDIGIYER"; }
        }
        /// <summary>
        /// Like DogumYeriBilgisi, this object is independent of KimlikVerildigiYerId and has no
        /// column.
        /// </summary>
        public NumIlceCL KimlikVerildigiYeriBilgisi { get => _kimlikVerildigiYeriBilgisi; set => _kimlikVerildigiYeriBilgisi = value; }
        public long KimlikVerililisNedeni
        {
            get => _kimlikVerililisNedeni;
            // KimlikVerililisNedeni writes the column KIMLIKVERILISNEDENI.
            set { _kimlikVerililisNedeni = value; _kolonAdi = "KIMLIKVERILISNEDENI"; }
        }
        public string KimlikKayitNo
        {
            get => _kimlikKayitNo;
            set { _kimlikKayitNo = value; _kolonAdi = "KIMLIKKAYITNO"; }
        }
        public DateTime? KimlikKayitTarihi
        {
            get => _kimlikKayitTarihi;
            set { _kimlikKayitTarihi = value; _kolonAdi = "KIMLIKKAYITTARIHI"; }
        }
        public string EvTelefonu
        {
            get => _evTelefonu;
            // The phone and fax properties write short column names: EVTEL, ISTEL, ISTELDAHILINO,
            // CEPTEL and FAKS.
            set { _evTelefonu = value; _kolonAdi = "EVTEL"; }
        }
        public string IsTelefonu
        {
            get => _isTelefonu;
            set { _isTelefonu = value; _kolonAdi = "ISTEL"; }
        }
        public string IsDahiliNo
        {
            get => _isDahiliNo;
            set { _isDahiliNo = value; _kolonAdi = "ISTELDAHILINO"; }
        }
        public string CepTelefonu
        {
            get => _cepTelefonu;
            set { _cepTelefonu = value; _kolonAdi = "CEPTEL"; }
        }
        public string Faxs
        {
            get => _faxs;
            set { _faxs = value; _kolonAdi = "FAKS"; }
        }
        public string EPosta
        {
            get => _ePosta;
            set { _ePosta = value; _kolonAdi = "EPOSTA"; }
        }
        public string WebAdresi
        {
            get => _webAdresi;
            set { _webAdresi = value; _kolonAdi = "WEBADRESI"; }
        }
        public long NumBagimsizBolumIdSicil
        {
            get => _numBagimsizBolumIdSicil;
            // The four address ids write NUMBAGIMSIZBOLUMID, NUMBAGIMSIZBOLUMID2,
            // NUMBAGIMSIZBOLUMID3 and NUMBAGIMSIZBOLUMID4, in the order Sicil, Firma, Diger1,
            // Diger2.
            set { _numBagimsizBolumIdSicil = value; _kolonAdi = "NUMBAGIMSIZBOLUMID"; }
        }
        /// <summary>
        /// The address objects are independent of the ids beside them; only the ids have columns,
        /// so changing an address object alone changes no column.
        /// </summary>
        public NumBagimsizBolumCL SicilAdresBilgisi { get => _sicilAdresBilgisi; set => _sicilAdresBilgisi = value; }
        /// <summary>
        /// SicilAdres has no column of its own and leaves the pending name untouched.
        /// </summary>
        public string SicilAdres { get => _sicilAdres; set => _sicilAdres = value; }
        public long NumBagimsizBolumIdFirma
        {
            get => _numBagimsizBolumIdFirma;
            set { _numBagimsizBolumIdFirma = value; _kolonAdi = "NUMBAGIMSIZBOLUMID2"; }
        }
        public NumBagimsizBolumCL FirmaAdresBilgisi { get => _firmaAdresBilgisi; set => _firmaAdresBilgisi = value; }
        public long NumBagimsizBolumIdDiger1
        {
            get => _numBagimsizBolumIdDiger1;
            set { _numBagimsizBolumIdDiger1 = value; _kolonAdi = "NUMBAGIMSIZBOLUMID3"; }
        }
        public NumBagimsizBolumCL Diger1AdresBilgisi { get => _diger1AdresBilgisi; set => _diger1AdresBilgisi = value; }
        public long NumBagimsizBolumIdDiger2
        {
            get => _numBagimsizBolumIdDiger2;
            set { _numBagimsizBolumIdDiger2 = value; _kolonAdi = "NUMBAGIMSIZBOLUMID4"; }
        }
        public NumBagimsizBolumCL Diger2AdresBilgisi { get => _diger2AdresBilgisi; set => _diger2AdresBilgisi = value; }
        public string IlDisiDuzAdres
        {
            get => _ilDisiDuzAdres;
            // IlDisiDuzAdres writes ILDISIADRESI, and YazismaAdresKodu below writes YAZISMAADRESI.
            set { _ilDisiDuzAdres = value; _kolonAdi = "ILDISIADRESI"; }
        }
        public string DuzAdres
        {
            get => _duzAdres;
            set { _duzAdres = value; _kolonAdi = "DUZADRES"; }
        }
        public long YazismaAdresKodu
        {
            get => _yazismaAdresKodu;
            set { _yazismaAdresKodu = value; _kolonAdi = "YAZISMAADRESI"; }
        }
        /// <summary>
        /// SeciliAdres is another setter without a column, like SicilAdres.
        /// </summary>
        public string SeciliAdres { get => _seciliAdres; set => _seciliAdres = value; }
        public string Uyari
        {
            get => _uyari;
            set { _uyari = value; _kolonAdi = "UYARI"; }
        }
        public string EmlakUyari
        {
            get => _emlakUyari;
            set { _emlakUyari = value; _kolonAdi = "EMLAKUYARI"; }
        }
        public string Aciklama
        {
            get => _aciklama;
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        public string OzelNot
        {
            get => _ozelNot;
            set { _ozelNot = value; _kolonAdi = "OZELNOT"; }
        }
        public string OdaSicilNo
        {
            get => _odaSicilNo;
            set { _odaSicilNo = value; _kolonAdi = "ODASICILNO"; }
        }
        public long SbtMeslekOdaId
        {
            get => _sbtMeslekOdaId;
            set { _sbtMeslekOdaId = value; _kolonAdi = "SBTMESLEKODAID"; }
        }
        public string OdaSicilBelgeNo
        {
            get => _odaSicilBelgeNo;
            set { _odaSicilBelgeNo = value; _kolonAdi = "ODASICILBELGENO"; }
        }
        public string SigortaSicilNo
        {
            get => _sigortaSicilNo;
            set { _sigortaSicilNo = value; _kolonAdi = "SIGORTASICILNO"; }
        }
        public DateTime? SonGecerlilikTarihi
        {
            get => _sonGecerlilikTarihi;
            // The column string is used exactly as written, SONGECELILIKTARIHI, so a caller naming
            // this column in SetDegisenlerBosalt must use that spelling.
            set { _sonGecerlilikTarihi = value; _kolonAdi = "SONGECELILIKTARIHI"; }
        }
        public string VerenMakam
        {
            get => _verenMakam;
            set { _verenMakam = value; _kolonAdi = "VERENMAKAM"; }
        }
        public int KpsBilgileriGuncelmi
        {
            get => _kpsBilgileriGuncelmi;
            // KpsBilgileriGuncelmi writes KPSBILGILERIGUNCELLENDI, and EKepAdres below writes
            // ETEBKEPADRESI.
            set { _kpsBilgileriGuncelmi = value; _kolonAdi = "KPSBILGILERIGUNCELLENDI"; }
        }
        public int TebligatGonderilmez
        {
            get => _tebligatGonderilmez;
            set { _tebligatGonderilmez = value; _kolonAdi = "TEBLIGATGONDERILMEZ"; }
        }
        public string EKepAdres
        {
            get => _eKepAdres;
            set { _eKepAdres = value; _kolonAdi = "ETEBKEPADRESI"; }
        }
        public int ETebligatVarmi
        {
            get => _eTebligatVarmi;
            set { _eTebligatVarmi = value; _kolonAdi = "ETEBLIGATVARMI"; }
        }
        public string LogIslemNo
        {
            get => _logIslemNo;
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        public long IlkKayitKullaniciId
        {
            get => _ilkKayitKullaniciId;
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        public long SonKayitKullaniciId
        {
            get => _sonKayitKullaniciId;
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        public DateTime? IlkKayitTarihi
        {
            get => _ilkKayitTarihi;
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        public DateTime? SonKayitTarihi
        {
            get => _sonKayitTarihi;
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        public long LinkId
        {
            get => _linkId;
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }

        /// <summary>
        /// Drops every recorded column, so the next GetUpdate or GetInsert sees only columns
        /// recorded after this call; the field values themselves are kept.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        /// <summary>
        /// Keeps the column in the change set with a null value; a column not in the set is not added.
        /// </summary>
        public void SetDegisenlerBosalt(string kolonAdi)
        {
            // The name is upper-cased first, just as SetDegisenler does with its keys; a null name
            // throws here.
            kolonAdi = kolonAdi.ToUpper();
            // Only a column already recorded changes: with {ADI: "Ali"}, a call with "adi" leaves
            // {ADI: null}, while a call with "SOYADI" changes nothing.
            if (_degisenObje.ContainsKey(kolonAdi))
            {
                // Removing then adding keeps the column in the set with a null value, so the SQL
                // builders still receive that column.
                _degisenObje.Remove(kolonAdi);
                _degisenObje.Add(kolonAdi, null);
            }
        }

        /// <summary>
        /// Records the value under the column named by the last mapped setter, then clears that
        /// name; with no name pending it records nothing.
        /// </summary>
        public void SetDegisenler(object param)
        {
            // Every setter here assigns an upper-case literal, so this leaves the pending name as
            // it was.
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a later call for the same column overwrite the value instead of
            // Add throwing on a duplicate key: Adi = "A"; SetDegisenler("A"); Adi = "B";
            // SetDegisenler("B") leaves {ADI: "B"}.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(_kolonAdi);
            // With no mapped setter since the last call, the name is empty and nothing is added,
            // so the set never gains an empty key this way.
            if (_kolonAdi.Length > 0) _degisenObje.Add(_kolonAdi, param);
            // Clearing the name makes each setter good for exactly one recorded value; a second
            // SetDegisenler without a new setter records nothing.
            _kolonAdi = "";
        }

        /// <summary>
        /// SqlVtIslem.GetUpdate forms the SET list from the change set, and the WHERE key is the Id
        /// field converted by KentLong. Id must therefore hold the row's key before this call, even
        /// if ID was never recorded.
        /// </summary>
        public string GetUpdate()
        {
            return "Update " + _tabloAdi + " SET " + SqlVtIslem.GetUpdate(_degisenObje) + " Where ID = " + Kent.Common.ObjeDonustur.KentLong(_id).ToString();
        }

        /// <summary>
        /// Only the change set is passed to SqlVtIslem.GetInsert, so fields never recorded, Id
        /// included, cannot add columns or values to the INSERT.
        /// </summary>
        public string GetInsert()
        {
            return "Insert INTO " + _tabloAdi + " " + SqlVtIslem.GetInsert(_degisenObje);
        }

        /// <summary>
        /// Log text comes from the same change set, so it matches the last GetUpdate or GetInsert
        /// only if nothing is recorded or cleared between the calls.
        /// </summary>
        public string GetLog()
        {
            return SqlVtIslem.GetLog(_degisenObje);
        }
    }
}
