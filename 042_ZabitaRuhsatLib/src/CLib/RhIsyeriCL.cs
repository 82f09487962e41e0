/*
 * Holds one row of the RHISYERI table as typed fields and turns a caller's edits into SQL text.
 * Every column-backed property setter stores its value and leaves that column's name in a shared
 * pending field. A following SetDegisenler call files the given value under that name in the
 * changed-columns dictionary and clears the name. GetUpdate and GetInsert pass that dictionary to
 * SqlVtIslem and wrap the result in an UPDATE keyed by the Id field or an INSERT into the same
 * table, while GetLog returns SqlVtIslem's log text for it. The expected order is: clear the
 * dictionary, then for each change set a property and call SetDegisenler, then build the
 * statement.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using System.Data;
using System.Data.SqlClient;

using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Kent.Common;



namespace ZabitaRuhsat.Lib.CLib
{
    /// <summary>
    /// Marked for runtime serialization, which takes in every instance field: the changed-columns
    /// dictionary, the pending column name, the attached lookup objects and the DataSet.
    /// </summary>
    [Serializable]
    public class RhIsyeriCL
    {
        /// <summary>
        /// These three status flags are only read or written by the constructor and their own
        /// properties. Their setters leave _kolonAdi alone, so they can never reach the generated
        /// SQL.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        /// <summary>
        /// _log and _sonucAciklama are free text slots for callers. GetLog does not read _log; it
        /// builds its text from the changed-columns dictionary instead.
        /// </summary>
        private string _log = "";
        private string _sonucAciklama = "";
        /// <summary>
        /// The column name left by the most recent column-backed setter. SetDegisenler consumes it
        /// and resets it to empty, which pairs one setter call with the next SetDegisenler call.
        /// </summary>
        private string _kolonAdi = "";
        /// <summary>
        /// Never reassigned, and TabloAdi exposes it with a getter only, so both GetUpdate and
        /// GetInsert target RHISYERI.
        /// </summary>
        private string _tabloAdi = "RHISYERI";
        /// <summary>
        /// Changed columns, keyed by upper-case column name and mapped to the value given to
        /// SetDegisenler. A column appears at most once, because a repeat replaces the earlier
        /// entry. The public setter lets a caller swap in a whole dictionary, which the three
        /// statement builders then use as it is.
        /// </summary>
        private Dictionary<string, object> _degisenObje = new Dictionary<string, object>();
        /// <summary>
        /// Starts with all three flags false and an empty change dictionary, so a fresh object
        /// produces statements only for columns recorded after construction.
        /// </summary>
        public RhIsyeriCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;



            SetDegisenlerBosalt(); //insert için kolon adý temizleniyor.
        }

        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }
        public string SonucAciklama { get { return _sonucAciklama; } set { _sonucAciklama = value; } }
        public string Log { get { return _log; } set { _log = value; } }
        public string TabloAdi { get { return _tabloAdi; } }
        public Dictionary<string, object> DegisenObje { get { return _degisenObje; } set { _degisenObje = value; } }

        /// <summary>
        /// _id is a column like the others and also the key that GetUpdate writes into its WHERE
        /// clause. It stays 0 until set.
        /// </summary>
        private long _id = 0;
        public long Id
        {
            get
            {
                return this._id;
            }
            // Setting Id also makes ID the pending column. A SetDegisenler call right after it
            // puts ID into the SET or INSERT list, while setting it without that call only changes
            // the WHERE key. Setting Id between another setter and its SetDegisenler call would
            // record ID in place of that column.
            set
            {
                this._id = value;
                this._kolonAdi = "ID";
            }
        }

        private long _rhBasvuruId = 0;
        /// <summary>
        /// Each setter below follows the same two steps: store the value, then overwrite _kolonAdi
        /// with its column name. Only the latest setter counts. Example: after Kodu = 5, Yili =
        /// 2020 and SetDegisenler(5), the dictionary holds YILI = 5 and KODU is not recorded at
        /// all.
        /// </summary>
        public long RhBasvuruId
        {
            get
            {
                return this._rhBasvuruId;
            }
            set
            {
                this._rhBasvuruId = value;
                this._kolonAdi = "RHBASVURUID";
            }
        }
        private long _kodu = 0;
        public long Kodu
        {
            get
            {
                return this._kodu;
            }
            set
            {
                this._kodu = value;
                this._kolonAdi = "KODU";
            }
        }
        private long _yili = 0;
        public long Yili
        {
            get
            {
                return this._yili;
            }
            set
            {
                this._yili = value;
                this._kolonAdi = "YILI";
            }
        }

        private long _tur = 0;
        /// <summary>
        /// The property name and the column name differ here: Tur maps to RHTURID. The string in
        /// each setter, not the property name, decides the dictionary key and so the column in the
        /// SQL.
        /// </summary>
        public long Tur
        {
            get
            {
                return this._tur;
            }
            set
            {
                this._tur = value;
                this._kolonAdi = "RHTURID";
            }
        }

        /// <summary>
        /// Dates are nullable and start null. The setter records the column name whether the new
        /// value is null or not, so null can be passed through SetDegisenler like any other value.
        /// </summary>
        private DateTime? _verilisTarihi = null;
        public DateTime? VerilisTarihi
        {
            get
            {
                return this._verilisTarihi;
            }
            set
            {
                this._verilisTarihi = value;
                this._kolonAdi = "VERILISTARIH";
            }
        }
        private string _adi = "";
        public string Adi
        {
            get
            {
                return this._adi;
            }
            set
            {
                this._adi = value;
                this._kolonAdi = "ADI";
            }
        }
        private DateTime? _gecerlilikTarihi = null;
        public DateTime? GecerlilikTarihi
        {
            get
            {
                return this._gecerlilikTarihi;
            }
            set
            {
                this._gecerlilikTarihi = value;
                this._kolonAdi = "GECERLILIKTARIH";
            }
        }

        /// <summary>
        /// Stores only the id. Setting it neither loads nor changes SicilBilgisi; the two are kept
        /// separately.
        /// </summary>
        private long _bvkSicilId = 0;
        public long BvkSicilId
        {
            get
            {
                return this._bvkSicilId;
            }
            set
            {
                this._bvkSicilId = value;
                this._kolonAdi = "BVKSICILID";
            }
        }
        private string _isyeriSahibininAdresi = "";
        public string IsyeriSahibininAdresi
        {
            get
            {
                return this._isyeriSahibininAdresi;
            }
            set
            {
                this._isyeriSahibininAdresi = value;
                this._kolonAdi = "ISYERISAHIPADRES";
            }
        }
        private string _isyeriYetkilisi = "";
        public string IsyeriYetkilisi
        {
            get
            {
                return this._isyeriYetkilisi;
            }
            set
            {
                this._isyeriYetkilisi = value;
                this._kolonAdi = "ISYERIYETKILISI";
            }

        }

        private long _numMahalleID = 0;
        /// <summary>
        /// The four address ids that follow are stored independently of each other and of
        /// BagimsizBolumBilgisi. No setter here checks that they belong together.
        /// </summary>
        public long NumMahalleId
        {
            get
            {
                return this._numMahalleID;
            }
            set
            {
                this._numMahalleID = value;
                this._kolonAdi = "MAHALEID";
            }
        }
        private long _numCsbmID = 0;
        public long NumCsbmId
        {
            get
            {
                return this._numCsbmID;
            }
            set
            {
                this._numCsbmID = value;
                this._kolonAdi = "CSBMID";
            }
        }
        private long _numBinaID = 0;
        public long NumBinaId
        {
            get
            {
                return this._numBinaID;
            }
            set
            {
                this._numBinaID = value;
                this._kolonAdi = "BINAID";
            }
        }
        private long _numBagimsizBolumID = 0;
        public long NumBagimsizBolumId
        {
            get
            {
                return this._numBagimsizBolumID;
            }
            set
            {
                this._numBagimsizBolumID = value;
                this._kolonAdi = "BAGIMSIZBOLUMID";
            }
        }

        private long _sbtFaliyetTuruID = 0;
        public long SbtFaliyetTuruId
        {
            get
            {
                return this._sbtFaliyetTuruID;
            }
            set
            {
                this._sbtFaliyetTuruID = value;
                this._kolonAdi = "SBTFAALIYETTURUID";
            }
        }
        private long _sbtFaliyetTuruTaliID = 0;
        public long SbtFaliyetTuruTaliId
        {
            get
            {
                return this._sbtFaliyetTuruTaliID;
            }
            set
            {
                this._sbtFaliyetTuruTaliID = value;
                this._kolonAdi = "SBTFAALIYETTURUIDTALI";
            }
        }

        private decimal _alani = 0;
        /// <summary>
        /// Decimal and long columns start at 0, so to a reader an unset field and an explicit 0
        /// look the same. Only the dictionary shows whether a column was recorded.
        /// </summary>
        public decimal Alani
        {
            get
            {
                return this._alani;
            }
            set
            {
                this._alani = value;
                this._kolonAdi = "ALANI";
            }
        }
        private string _parsel = "";
        /// <summary>
        /// String columns start as empty strings rather than null, so reading one gives null only
        /// if a caller has assigned null.
        /// </summary>
        public string Parsel
        {
            get
            {
                return this._parsel;
            }
            set
            {
                this._parsel = value;
                this._kolonAdi = "PARSEL";
            }
        }
        private string _ada = "";
        public string Ada
        {
            get
            {
                return this._ada;
            }
            set
            {
                this._ada = value;
                this._kolonAdi = "ADA";
            }
        }

        private string _pafta = "";
        public string Pafta
        {
            get
            {
                return this._pafta;
            }
            set
            {
                this._pafta = value;
                this._kolonAdi = "PAFTA";
            }
        }

        private string _blok = "";
        public string Blok
        {
            get
            {
                return this._blok;
            }
            set
            {
                this._blok = value;
                this._kolonAdi = "BLOK";
            }
        }

        private string _evTelefonu = "";
        public string EvTelefonu
        {
            get
            {
                return this._evTelefonu;
            }
            set
            {
                this._evTelefonu = value;
                this._kolonAdi = "EVTEL";
            }
        }

        private string _isTelefonu = "";
        public string IsTelefonu
        {
            get
            {
                return this._isTelefonu;
            }
            set
            {
                this._isTelefonu = value;
                this._kolonAdi = "ISTEL";
            }
        }

        private string _faxs = "";
        public string Faxs
        {
            get
            {
                return this._faxs;
            }
            set
            {
                this._faxs = value;
                this._kolonAdi = "FAKS";
            }
        }

        private string _ePosta = "";
        public string EPosta
        {
            get
            {
                return this._ePosta;
            }
            set
            {
                this._ePosta = value;
                this._kolonAdi = "EPOSTA";
            }
        }

        private string _gsmTelefon = "";
        public string GsmTelefon
        {
            get
            {
                return this._gsmTelefon;
            }
            set
            {
                this._gsmTelefon = value;
                this._kolonAdi = "GSM";
            }
        }

        private string _webAdresi = "";
        public string WebAdresi
        {
            get
            {
                return this._webAdresi;
            }
            set
            {
                this._webAdresi = value;
                this._kolonAdi = "WEB";
            }
        }

        private string _kapanmaSaati = "";
        public string KapanmaSaati
        {
            get
            {
                return this._kapanmaSaati;
            }
            set
            {
                this._kapanmaSaati = value;
                this._kolonAdi = "KAPANMASAAT";
            }
        }

        private string _acilisSaati = "";
        public string AcilisSaati
        {
            get
            {
                return this._acilisSaati;
            }
            set
            {
                this._acilisSaati = value;
                this._kolonAdi = "ACILISSAAT";
            }
        }
        private long _rhVerilisNedeniID = 0;
        /// <summary>
        /// Setting this id does not touch VeilisNedeniBilgisi, which is held separately and starts
        /// null.
        /// </summary>
        public long RhVerilisNedeniId
        {
            get
            {
                return this._rhVerilisNedeniID;
            }
            set
            {
                this._rhVerilisNedeniID = value;
                this._kolonAdi = "RHVERILISNEDENID";
            }
        }

        private decimal _kullanilanToplamMotorGucu = 0;
        public decimal KullanilanToplamMotorGucu
        {
            get
            {
                return this._kullanilanToplamMotorGucu;
            }
            set
            {
                this._kullanilanToplamMotorGucu = value;
                this._kolonAdi = "KULTOPLAMMOTORGUC";
            }
        }

        private decimal _kullanilanToplamMotorGucuChp = 0;
        public decimal KullanilanToplamMotorGucuChp
        {
            get
            {
                return this._kullanilanToplamMotorGucuChp;
            }
            set
            {
                this._kullanilanToplamMotorGucuChp = value;
                this._kolonAdi = "KULTOPLAMMOTORGUCHP";
            }
        }
        private long _bvkSicilIDIlgiliMemur = 0;
        /// <summary>
        /// The four staff sicil ids each pair with a title string further down and a BvkSicilCL
        /// object near the end of the class. All three are set independently, and only the id and
        /// the title strings have columns.
        /// </summary>
        public long BvkSicilIdIlgiliMemur
        {
            get
            {
                return this._bvkSicilIDIlgiliMemur;
            }
            set
            {
                this._bvkSicilIDIlgiliMemur = value;
                this._kolonAdi = "BVKSICILIDILGILIMEMUR";
            }
        }
        private long _bvkSicilIDDaireMemur = 0;
        public long BvkSicilIdDaireMemur
        {
            get
            {
                return this._bvkSicilIDDaireMemur;
            }
            set
            {
                this._bvkSicilIDDaireMemur = value;
                this._kolonAdi = "BVKSICILIDDAIREMEMUR";
            }
        }

        private long _bvkSicilIDDuzenleyenMemur = 0;
        public long BvkSicilIdDuzenleyenMemur
        {
            get
            {
                return this._bvkSicilIDDuzenleyenMemur;
            }
            set
            {
                this._bvkSicilIDDuzenleyenMemur = value;
                this._kolonAdi = "BVKSICILIDDUZENLEYENMEMUR";
            }
        }
        private long _bvkSicilIDOnaylayanMemur = 0;
        public long BvkSicilIdOnaylayanMemur
        {
            get
            {
                return this._bvkSicilIDOnaylayanMemur;
            }
            set
            {
                this._bvkSicilIDOnaylayanMemur = value;
                this._kolonAdi = "BVKSICILIDONAYLAYANMEMUR";
            }
        }
        private string _IlgiliMemurUnvan = "";
        public string IlgiliMemurUnvan
        {
            get
            {
                return this._IlgiliMemurUnvan;
            }
            set
            {
                this._IlgiliMemurUnvan = value;
                this._kolonAdi = "ILGILIMEMURUNVAN";
            }
        }
        private string _DaireMemurUnvan = "";
        public string DaireMemurUnvan
        {
            get
            {
                return this._DaireMemurUnvan;
            }
            set
            {
                this._DaireMemurUnvan = value;
                this._kolonAdi = "DAIREMEMURUNVAN";
            }
        }
        private string _DuzenleyenMemurUnvan = "";
        public string DuzenleyenMemurUnvan
        {
            get
            {
                return this._DuzenleyenMemurUnvan;
            }
            set
            {
                this._DuzenleyenMemurUnvan = value;
                this._kolonAdi = "DUZENLEYENMEMURUNVAN";
            }
        }
        private string _OnaylayanMemurUnvan = "";
        public string OnaylayanMemurUnvan
        {
            get
            {
                return this._OnaylayanMemurUnvan;
            }
            set
            {
                this._OnaylayanMemurUnvan = value;
                this._kolonAdi = "ONAYLAYANMEMURUNVAN";
            }
        }

        private long _ruhsatIptal = 0;
        /// <summary>
        /// A long column value, separate from the IptalEdildimi flag. The flag is never recorded,
        /// so only this value and IptalNedeni can reach the SQL.
        /// </summary>
        public long RuhsatIptal
        {
            get
            {
                return this._ruhsatIptal;
            }
            set
            {
                this._ruhsatIptal = value;
                this._kolonAdi = "RUHSATIPTAL";
            }
        }
        private string _iptalNedeni = "";
        public string IptalNedeni
        {
            get
            {
                return this._iptalNedeni;
            }
            set
            {
                this._iptalNedeni = value;
                this._kolonAdi = "IPTALNEDENI";
            }
        }

        private DateTime? _dilekceTarihi = null;
        public DateTime? DilekceTarihi
        {
            get
            {
                return this._dilekceTarihi;
            }
            set
            {
                this._dilekceTarihi = value;
                this._kolonAdi = "DILEKCETARIHI";
            }
        }
        private DateTime? _kararTarihi = null;
        public DateTime? KararTarihi
        {
            get
            {
                return this._kararTarihi;
            }
            set
            {
                this._kararTarihi = value;
                this._kolonAdi = "KARARTARIHI";
            }
        }
        private string _kararNo = "";
        public string KararNo
        {
            get
            {
                return this._kararNo;
            }
            set
            {
                this._kararNo = value;
                this._kolonAdi = "KARARNO";
            }
        }
        private decimal _harcTutari = 0;
        /// <summary>
        /// A decimal like Alani. The value reaches SQL only as the object handed to SetDegisenler,
        /// so its formatting is left to SqlVtIslem.
        /// </summary>
        public decimal HarcTutari
        {
            get
            {
                return this._harcTutari;
            }
            set
            {
                this._harcTutari = value;
                this._kolonAdi = "HARCTUTARI";
            }
        }
        private DateTime? _makbuzTarihi = null;
        public DateTime? MakbuzTarihi
        {
            get
            {
                return this._makbuzTarihi;
            }
            set
            {
                this._makbuzTarihi = value;
                this._kolonAdi = "MAKBUZTARIHI";
            }
        }
        private string _makbuzNo = "";
        public string MakbuzNo
        {
            get
            {
                return this._makbuzNo;
            }
            set
            {
                this._makbuzNo = value;
                this._kolonAdi = "MAKBUZNO";
            }
        }

        private string _depo1 = "";
        /// <summary>
        /// Depo1 to Depo6 and, below, YaniciMadde1 to YaniciMadde6 are separate columns with no
        /// indexer. Each numbered slot is set and recorded through its own property.
        /// </summary>
        public string Depo1
        {
            get
            {
                return this._depo1;
            }
            set
            {
                this._depo1 = value;
                this._kolonAdi = "DEPO1";
            }
        }

        private string _depo2 = "";
        public string Depo2
        {
            get
            {
                return this._depo2;
            }
            set
            {
                this._depo2 = value;
                this._kolonAdi = "DEPO2";
            }
        }

        private string _depo3 = "";
        public string Depo3
        {
            get
            {
                return this._depo3;
            }
            set
            {
                this._depo3 = value;
                this._kolonAdi = "DEPO3";
            }
        }

        private string _depo4 = "";
        public string Depo4
        {
            get
            {
                return this._depo4;
            }
            set
            {
                this._depo4 = value;
                this._kolonAdi = "DEPO4";
            }
        }

        private string _depo5 = "";
        public string Depo5
        {
            get
            {
                return this._depo5;
            }
            set
            {
                this._depo5 = value;
                this._kolonAdi = "DEPO5";
            }
        }

        private string _depo6 = "";
        public string Depo6
        {
            get
            {
                return this._depo6;
            }
            set
            {
                this._depo6 = value;
                this._kolonAdi = "DEPO6";
            }
        }

        private string _yaniciMadde1 = "";
        public string YaniciMadde1
        {
            get
            {
                return this._yaniciMadde1;
            }
            set
            {
                this._yaniciMadde1 = value;
                this._kolonAdi = "YANICI1";
            }
        }

        private string _yaniciMadde2 = "";
        public string YaniciMadde2
        {
            get
            {
                return this._yaniciMadde2;
            }
            set
            {
                this._yaniciMadde2 = value;
                this._kolonAdi = "YANICI2";
            }
        }

        private string _yaniciMadde3 = "";
        public string YaniciMadde3
        {
            get
            {
                return this._yaniciMadde3;
            }
            set
            {
                this._yaniciMadde3 = value;
                this._kolonAdi = "YANICI3";
            }
        }

        private string _yaniciMadde4 = "";
        public string YaniciMadde4
        {
            get
            {
                return this._yaniciMadde4;
            }
            set
            {
                this._yaniciMadde4 = value;
                this._kolonAdi = "YANICI4";
            }
        }

        private string _yaniciMadde5 = "";
        public string YaniciMadde5
        {
            get
            {
                return this._yaniciMadde5;
            }
            set
            {
                this._yaniciMadde5 = value;
                this._kolonAdi = "YANICI5";
            }
        }

        private string _yaniciMadde6 = "";
        public string YaniciMadde6
        {
            get
            {
                return this._yaniciMadde6;
            }
            set
            {
                this._yaniciMadde6 = value;
                this._kolonAdi = "YANICI6";
            }
        }

        private string _gayriSihhi = "";
        /// <summary>
        /// GayriSihhi and Sihhi are two independent string columns. Nothing here stops both from
        /// being set at once.
        /// </summary>
        public string GayriSihhi
        {
            get
            {
                return this._gayriSihhi;
            }
            set
            {
                this._gayriSihhi = value;
                this._kolonAdi = "GAYRISIHHI";
            }
        }

        private string _sihhi = "";
        public string Sihhi
        {
            get
            {
                return this._sihhi;
            }
            set
            {
                this._sihhi = value;
                this._kolonAdi = "SIHHI";
            }
        }
        private string _faliyetAciklamasi = "";
        public string FaliyetAciklamasi
        {
            get
            {
                return this._faliyetAciklamasi;
            }
            set
            {
                this._faliyetAciklamasi = value;
                this._kolonAdi = "FALIYETACIKLAMA";
            }
        }
        private long _rhIsyeriSinifiID = 0;
        /// <summary>
        /// Setting this id does not fill IsyeriSinifiBilgisi, and RhIsyeriId below does not fill
        /// RuhsatDevirBilgisi.
        /// </summary>
        public long RhIsyeriSinifiId
        {
            get
            {
                return this._rhIsyeriSinifiID;
            }
            set
            {
                this._rhIsyeriSinifiID = value;
                this._kolonAdi = "RHISYERISINIFIID";
            }
        }
        private long _rhIsyeriID = 0;
        public long RhIsyeriId
        {
            get
            {
                return this._rhIsyeriID;
            }
            set
            {
                this._rhIsyeriID = value;
                this._kolonAdi = "RHISYERID";
            }
        }

        private long _bvkBeyanID = 0;
        public long BvkBeyanId
        {
            get
            {
                return this._bvkBeyanID;
            }
            set
            {
                this._bvkBeyanID = value;
                this._kolonAdi = "BVKBEYANID";
            }
        }
        private string _isyeriAdresi = "";
        public string IsyeriAdresi
        {
            get
            {
                return this._isyeriAdresi;
            }
            set
            {
                this._isyeriAdresi = value;
                this._kolonAdi = "ISYERIADRES";
            }
        }
        private string _naceKodu = "";
        public string NaceKodu
        {
            get
            {
                return this._naceKodu;
            }
            set
            {
                this._naceKodu = value;
                this._kolonAdi = "NACEKODU";
            }
        }

        private long _umumiAcik = 0;
        /// <summary>
        /// Note that the column name written here is UMUMAACIK, which is spelled differently from
        /// the property name.
        /// </summary>
        public long UmumiAcik
        {
            get
            {
                return _umumiAcik;
            }
            set
            {
                _umumiAcik = value;
                _kolonAdi = "UMUMAACIK";
            }
        }
        private long _kilitleyenKullaniciID = 0;
        /// <summary>
        /// KilitleyenKullaniciId, Kilit and KilitlemeTarihi are stored and recorded separately. The
        /// class ties no rule between them.
        /// </summary>
        public long KilitleyenKullaniciId
        {
            get { return _kilitleyenKullaniciID; }
            set { _kilitleyenKullaniciID = value; _kolonAdi = "KILITKULLANICIID"; }
        }
        private long _kilit = 0;
        public long Kilit
        {
            get { return _kilit; }
            set { _kilit = value; _kolonAdi = "KILIT"; }
        }

        private DateTime? _kilitlemeTarihi = null;
        public DateTime? KilitlemeTarihi
        {
            get
            {
                return this._kilitlemeTarihi;
            }
            set
            {
                this._kilitlemeTarihi = value;
                this._kolonAdi = "KILITTARIH";
            }
        }

        private long _ilkKayitKullaniciId = 0;
        /// <summary>
        /// The four first-record and last-record user and date columns are not filled
        /// automatically. A caller sets them and records each one with SetDegisenler like any other
        /// column.
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        private long _sonKayitKullaniciId = 0;
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }

        private DateTime? _ilkKayitTarihi = null;
        public DateTime? IlkKayitTarihi
        {
            get
            {
                return this._ilkKayitTarihi;
            }
            set
            {
                this._ilkKayitTarihi = value;
                this._kolonAdi = "ILKKAYITTARIHI";
            }
        }

        private DateTime? _sonKayitTarihi = null;
        public DateTime? SonKayitTarihi
        {
            get
            {
                return this._sonKayitTarihi;
            }
            set
            {
                this._sonKayitTarihi = value;
                this._kolonAdi = "SONKAYITTARIHI";
            }
        }
        
        private long _linkId = 0;
        /// <summary>
        /// The last column-backed property; every property after this one leaves _kolonAdi
        /// unchanged.
        /// </summary>
        public long LinkId
        {
            get
            {
                return this._linkId;
            }
            set
            {
                _linkId = value;
                this._kolonAdi = "LINKID";
            }
        }

        /// <summary>
        /// From here on, assigning a property never affects the changed-columns dictionary. A
        /// SetDegisenler call after one of these still uses whatever column an earlier setter left
        /// pending.
        /// </summary>
        private BvkSicilCL sicilBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilBilgisi
        {
            get { return sicilBilgisi; }
            set { sicilBilgisi = value; }
        }

        /// <summary>
        /// Created eagerly per instance, like the sicil objects, so reading it never yields null
        /// unless a caller assigns null.
        /// </summary>
        private NumBagimsizBolumCL bagimsizBolumBilgisi = new NumBagimsizBolumCL();
        public NumBagimsizBolumCL BagimsizBolumBilgisi
        {
            get { return bagimsizBolumBilgisi; }
            set { bagimsizBolumBilgisi = value; }
        }

        private BvkSicilCL sicilIlgiliMemurBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilIlgiliMemurBilgisi
        {
            get { return sicilIlgiliMemurBilgisi; }
            set { sicilIlgiliMemurBilgisi = value; }
        }
        private BvkSicilCL sicilDaireMemurBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilDaireMemurBilgisi
        {
            get { return sicilDaireMemurBilgisi; }
            set { sicilDaireMemurBilgisi = value; }
        }
        private BvkSicilCL sicilDuzenleyenMemurBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilDuzenleyenMemurBilgisi
        {
            get { return sicilDuzenleyenMemurBilgisi; }
            set { sicilDuzenleyenMemurBilgisi = value; }
        }
        private BvkSicilCL sicilOnaylayanMemurBilgisi = new BvkSicilCL();
        public BvkSicilCL SicilOnaylayanMemurBilgisi
        {
            get { return sicilOnaylayanMemurBilgisi; }
            set { sicilOnaylayanMemurBilgisi = value; }
        }

        private string _kilitleyenKullaniciAdi = "";
        /// <summary>
        /// Plain text with no column name. Unlike KilitleyenKullaniciId, it never reaches the
        /// generated SQL.
        /// </summary>
        public string KilitleyenKullaniciAdi
        {
            get { return _kilitleyenKullaniciAdi; }
            set { _kilitleyenKullaniciAdi = value; }
        }
        
        /// <summary>
        /// This field and the lookup objects below start null, unlike the sicil and bagimsiz bolum
        /// objects above, which are created in their initializers. Callers must check for null
        /// before reading members of these.
        /// </summary>
        private RhIsyeriDevirCL _ruhsatDevirBilgisi;
        public RhIsyeriDevirCL RuhsatDevirBilgisi
        {
            get { return _ruhsatDevirBilgisi; }
            set { _ruhsatDevirBilgisi = value; }
        }

        private SbtFaaliyetTuruCL _faliyetTuruBilgisi;
        public SbtFaaliyetTuruCL FaliyetTuruBilgisi
        {
            get { return _faliyetTuruBilgisi; }
            set { _faliyetTuruBilgisi = value; }
        }
        private TntRhVerilisNedenCL _veilisNedeniBilgisi;
        public TntRhVerilisNedenCL VeilisNedeniBilgisi
        {
            get { return _veilisNedeniBilgisi; }
            set { _veilisNedeniBilgisi = value; }
        }
        private TntRhIsyeriSinifiCL _isyeriSinifiBilgisi;
        public TntRhIsyeriSinifiCL IsyeriSinifiBilgisi
        {
            get { return _isyeriSinifiBilgisi; }
            set { _isyeriSinifiBilgisi = value; }
        }
        private SbtFaaliyetTuruCL _faliyetTuruTaliBilgisi;
        public SbtFaaliyetTuruCL FaliyetTuruTaliBilgisi
        {
            get { return _faliyetTuruTaliBilgisi; }
            set { _faliyetTuruTaliBilgisi = value; }
        }
        private TntRhTurCL _ruhsatTurBilgisi;
        public TntRhTurCL RuhsatTurBilgisi
        {
            get { return _ruhsatTurBilgisi; }
            set { _ruhsatTurBilgisi = value; }
        }

        /// <summary>
        /// Created empty per instance; the class itself never fills or reads it.
        /// </summary>
        private DataSet dsBilgi = new DataSet();
        public DataSet DsBilgi
        {
            get { return dsBilgi; }
            set { dsBilgi = value; }
        }

        /// <summary>
        /// Created empty per instance. No code here links it to RhBasvuruId, so setting one leaves
        /// the other unchanged.
        /// </summary>
        private RhBasvuruCL ruhsatBasvuruBilgileri = new RhBasvuruCL();
        public RhBasvuruCL RuhsatBasvuruBilgileri
        {
            get { return ruhsatBasvuruBilgileri; }
            set { ruhsatBasvuruBilgileri = value; }
        }

        //-----------------INSERT UPDATE SORGU DEGISKENLERI
        public void SetDegisenlerBosalt()
        {
            // Drops every recorded change. GetUpdate, GetInsert and GetLog never clear the
            // dictionary themselves, so without this call later statements would carry the earlier
            // edits too.
            _degisenObje.Clear();
        }
        /// <summary>
        /// Keeps one recorded column but sets its value to null instead of removing it. The name is
        /// upper-cased, and only an already recorded column is changed; an unrecorded column stays
        /// absent. Example: with ADI = "X" recorded, SetDegisenlerBosalt("ADI") leaves ADI = null.
        /// The parameter hides the field of the same name, so the pending column is untouched.
        /// </summary>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            // A null argument throws NullReferenceException here, before the dictionary is
            // touched.
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }
        /// <summary>
        /// Files param under the column named by the last setter, replacing any earlier value for
        /// that column, then clears the pending name. The stored value is param itself, not the
        /// property's field, so the two can differ if the caller passes something else. If no
        /// setter ran since the previous call, the pending name is empty and param is discarded.
        /// </summary>
        public void SetDegisenler(object param)
        {
            _kolonAdi = _kolonAdi.ToUpper();
            // Removing first lets a later edit of the same column replace the earlier one.
            // Dictionary.Add alone would throw on the duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi)) _degisenObje.Remove(this._kolonAdi);

            // An empty pending name means there is nothing to file. Without this check an
            // empty-string key would enter the dictionary.
            if (this._kolonAdi.Length > 0)
                _degisenObje.Add(this._kolonAdi, param);

            // Because of this reset, a second SetDegisenler without a new setter records nothing,
            // rather than overwriting the previous column.
            this._kolonAdi = ""; //karýþýklýk olmasýn diye
        }

        //------------------UPDATE 
        public string GetUpdate()
        {
            // Builds the UPDATE text from every column currently in the dictionary, plus a WHERE
            // clause from _id. Example: after Id = 15, Adi = "X" and SetDegisenler("X"), the text
            // is "Update RHISYERI SET ", then SqlVtIslem's text for ADI, then " Where ID = "
            // followed by KentLong(15).
            string ssql = "";
            ssql = SqlVtIslem.GetUpdate(_degisenObje); //degisen objeler update cumlesi icin sql e cevriliyor
            // The key is whatever _id holds at this moment and is not checked against the
            // dictionary. For an object whose Id was never set, the WHERE clause is built from 0,
            // the field's starting value.
            ssql = "Update " + this._tabloAdi + " SET " + ssql + " Where ID = " + ObjeDonustur.KentLong(this._id) ;
            return ssql;
        }
        //------------------INSERT 
        public string GetInsert()
        {
            // Prefixes SqlVtIslem's column and value text with the table name. Only recorded
            // columns appear, so any column not passed through SetDegisenler, Id included, is left
            // out of the INSERT.
            string ssql = "";
            ssql = SqlVtIslem.GetInsert(_degisenObje);
            ssql = "Insert INTO " + _tabloAdi + " " + ssql;
            return ssql;
        }

        public string GetLog()
        {
            // Returns SqlVtIslem's rendering of the same dictionary that GetUpdate and GetInsert
            // use. The Log property is neither read nor written here.
            string ssql = "";
            ssql = SqlVtIslem.GetLog(_degisenObje);
            return ssql;
        }
    }
}
