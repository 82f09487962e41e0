/*
 * Holds one year's row of declaration figures, from the deed and area columns through the cost,
 * exemption and tax amounts, and writes the recorded subset to BVKBEYANHESAPEMLAK. A caller sets a
 * property and then calls SetDegisenler with that same value before touching the next property,
 * because only the most recent setter's column is remembered. Recorded entries accumulate until
 * SetDegisenlerBosalt() runs, so clearing between saves keeps earlier columns from being written
 * again. Several property names differ from their column names, so the setters, not the property
 * names, decide what is written.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace Emlak.Lib.CLib
{
    /// <summary>
    /// Row of the BVKBEYANHESAPEMLAK table: the computed property-tax values of one declaration
    /// for one year. Each setter names its column; SetDegisenler records the value, and insert,
    /// update and log text are built from the recorded columns only.
    /// </summary>
    public class BvkBeyanHesapEmlakCL
    {
        #region FIELD
        /// <summary>
        /// Status flags and texts have no column name in their setters, so they are never recorded
        /// and never reach the SQL or log text.
        /// </summary>
        private Boolean _kayitVarmi = false;
        private Boolean _kayitEdildimi = false;
        private Boolean _iptalEdildimi = false;
        /// <summary>
        /// Free text held for callers. GetLog returns a new string from SqlVtIslem and does not
        /// store it here.
        /// </summary>
        private String _log = "";
        private String _sonucAciklama = "";
        /// <summary>
        /// Empty when nothing is pending: after construction and after each SetDegisenler call.
        /// </summary>
        private String _kolonAdi = "";
        /// <summary>
        /// Fixed table name shared by GetUpdate and GetInsert. TabloAdi exposes it read-only, so
        /// both statements always target BVKBEYANHESAPEMLAK.
        /// </summary>
        private String _tabloAdi = "BVKBEYANHESAPEMLAK";
        /// <summary>
        /// One entry per upper-case column name, holding the value last passed to SetDegisenler for
        /// it; null values are allowed.
        /// </summary>
        private Dictionary<String, Object> _degisenObje = new Dictionary<String, Object>();
        /// <summary>
        /// Number fields start at 0 and text fields at an empty string, so an unset property reads
        /// 0 or "" instead of null. Only the DateTime? fields start as null.
        /// </summary>
        private Int64 _id = 0;
        private Int64 _beyanId = 0;
        private Int32 _yili = 0;
        private String _tapuMudPafta = "";
        private Int64 _tapuMudAda = 0;
        private String _tapuMudParsel = "";
        private String _tapuCiltNo = "";
        private String _tapuSayfaNo = "";
        private Decimal _binaArsaAlani = 0;
        private Int64 _bagimsizArsaPay = 0;
        private Int64 _bagimsizArsaPayda = 0;
        private Decimal _bagimsizArsaAlani = 0;
        private Int64 _arsaPay = 0;
        private Int64 _arsaPayda = 0;
        private Decimal _arsaAlani = 0;
        private Decimal _binadistandisaAlani = 0;
        private Int64 _distandisaPay = 0;
        private Int64 _distandisaPayda = 0;
        private Decimal _distandisaAlani = 0;
        private Int64 _sbtKullanimTuruId = 0;
        private Int64 _sbtInsaatTuruId = 0;
        private Int64 _sbtInsaatSinifiId = 0;
        private Int64 _sbtAraziTipiId = 0;
        private String _mevki = "";
        /// <summary>
        /// These flags are Int32, not Boolean, and their setters accept any Int32 value without
        /// checking.
        /// </summary>
        private Int32 _kaloroferVarmi = 0;
        private Int32 _asansorVarmi = 0;
        private Int64 _muafiyetId = 0;
        private Decimal _muafiyetOran = 0;
        private DateTime? _iktisapTarihi;
        private Int32 _insaatMaliyetBedeliTuru = 0;
        private Int32 _beyanTuru = 0;
        private Int32 _hazineArazisiMi = 0;
        private DateTime? _binaBitisTarihi;
        private DateTime? _kisitlilikBaslangicTarihi;
        private DateTime? _kisitlilikBitisTarihi;
        private String _tapuBagimsizBolumNo = "";
        private Decimal _insaatMaliyetFiyati = 0;
        private Decimal _insaatMaliyetBedeli = 0;
        private Decimal _kalorifer = 0;
        private Decimal _asansor = 0;
        private Decimal _insaatToplamMaliyeti = 0;
        private Decimal _asinmaTutari = 0;
        private Decimal _binaInsaatMaliyetBedeli = 0;
        private Decimal _arsaBedeli = 0;
        private Decimal _arsaFiyati = 0;
        private Decimal _asgariBeyanTutari = 0;
        private Decimal _araziFiyati = 0;
        private Decimal _araziTutari = 0;
        private Decimal _rayicBedel = 0;
        private Decimal _hesaplananVergiMatrahi = 0;
        private Decimal _hesaplananVergiMuafiyeti = 0;
        private Decimal _vergiMatrahi = 0;
        private Decimal _vergiTutari = 0;
        private Decimal _muafEmekli = 0;
        private Decimal _muafYeniBina = 0;
        private Decimal _muafArazi = 0;
        private Decimal _muafKisitlilik = 0;
        private Decimal _muafBeyan = 0;
        private Decimal _muafYili = 0;
        private Decimal _muafSure = 0;
        private String _nitelik = "";
        private String _logIslemNo = "";
        private Int64 _ilkKayitKullaniciId = 0;
        private Int64 _sonKayitKullaniciId = 0;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        private Int64 _linkId = 0;
        #endregion

        #region INTERFACE IMPLEMANTATION
        /// <summary>
        /// Field initializers already set the flags to false. The constructor sets them again and
        /// empties the dictionary, so a new object has nothing recorded.
        /// </summary>
        public BvkBeyanHesapEmlakCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            SetDegisenlerBosalt();
        }
        #endregion

        #region PROPERTY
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
        public String Log
        {
            get { return _log; }
            set { _log = value; }
        }
        public String SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }
        public String TabloAdi
        {
            get { return _tabloAdi; }
        }
        /// <summary>
        /// Replacing the dictionary sends later records into the new one. Null makes SetDegisenler
        /// and both SetDegisenlerBosalt overloads throw NullReferenceException.
        /// </summary>
        public Dictionary<String, Object> DegisenObje
        {
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }
        /// <summary>
        /// Setting Id also notes ID as pending. GetUpdate reads _id directly for its WHERE clause,
        /// so Id must hold the row's id before GetUpdate even if ID is never recorded.
        /// </summary>
        public Int64 Id
        {
            get { return _id; }
            set
            {
                _id = value;
                _kolonAdi = "ID";
            }
        }
        /// <summary>
        /// The column name here is BVKBEYANID, not BEYANID, so code that nulls this entry by name
        /// must pass BVKBEYANID.
        /// </summary>
        public Int64 BeyanId
        {
            get { return _beyanId; }
            set
            {
                _beyanId = value;
                _kolonAdi = "BVKBEYANID";
            }
        }
        /// <summary>
        /// Yili is Int32 while the ids are Int64; the setter makes no range check on the year.
        /// </summary>
        public Int32 Yili
        {
            get { return _yili; }
            set
            {
                _yili = value;
                _kolonAdi = "YILI";
            }
        }
        /// <summary>
        /// The TAPU values are kept as strings, except TapuMudAda, which is Int64.
        /// </summary>
        public String TapuMudPafta
        {
            get { return _tapuMudPafta; }
            set
            {
                _tapuMudPafta = value;
                _kolonAdi = "TAPUMUDPAFTA";
            }
        }
        public Int64 TapuMudAda
        {
            get { return _tapuMudAda; }
            set
            {
                _tapuMudAda = value;
                _kolonAdi = "TAPUMUDADA";
            }
        }
        public String TapuMudParsel
        {
            get { return _tapuMudParsel; }
            set
            {
                _tapuMudParsel = value;
                _kolonAdi = "TAPUMUDPARSEL";
            }
        }
        public String TapuCiltNo
        {
            get { return _tapuCiltNo; }
            set
            {
                _tapuCiltNo = value;
                _kolonAdi = "TAPUCILTNO";
            }
        }
        public String TapuSayfaNo
        {
            get { return _tapuSayfaNo; }
            set
            {
                _tapuSayfaNo = value;
                _kolonAdi = "TAPUSAYFANO";
            }
        }
        /// <summary>
        /// Areas are Decimal, so fractional values are stored exactly as given.
        /// </summary>
        public Decimal BinaArsaAlani
        {
            get { return _binaArsaAlani; }
            set
            {
                _binaArsaAlani = value;
                _kolonAdi = "BINAARSAALANI";
            }
        }
        /// <summary>
        /// The column name BAGIMSIZBOLUMARSAPAY adds BOLUM, which the property name lacks; the same
        /// holds for BagimsizArsaPayda and BagimsizArsaAlani.
        /// </summary>
        public Int64 BagimsizArsaPay
        {
            get { return _bagimsizArsaPay; }
            set
            {
                _bagimsizArsaPay = value;
                _kolonAdi = "BAGIMSIZBOLUMARSAPAY";
            }
        }
        public Int64 BagimsizArsaPayda
        {
            get { return _bagimsizArsaPayda; }
            set
            {
                _bagimsizArsaPayda = value;
                _kolonAdi = "BAGIMSIZBOLUMARSAPAYDA";
            }
        }
        public Decimal BagimsizArsaAlani
        {
            get { return _bagimsizArsaAlani; }
            set
            {
                _bagimsizArsaAlani = value;
                _kolonAdi = "BAGIMSIZBOLUMARSAALANI";
            }
        }
        public Int64 ArsaPay
        {
            get { return _arsaPay; }
            set
            {
                _arsaPay = value;
                _kolonAdi = "ARSAPAY";
            }
        }
        public Int64 ArsaPayda
        {
            get { return _arsaPayda; }
            set
            {
                _arsaPayda = value;
                _kolonAdi = "ARSAPAYDA";
            }
        }
        public Decimal ArsaAlani
        {
            get { return _arsaAlani; }
            set
            {
                _arsaAlani = value;
                _kolonAdi = "ARSAALANI";
            }
        }
        public Decimal BinadistandisaAlani
        {
            get { return _binadistandisaAlani; }
            set
            {
                _binadistandisaAlani = value;
                _kolonAdi = "BINADISTANDISAALAN";
            }
        }
        /// <summary>
        /// The Pay and Payda values are separate Int64 columns. Nothing here divides one by the
        /// other, so a zero in either is stored as given.
        /// </summary>
        public Int64 DistandisaPay
        {
            get { return _distandisaPay; }
            set
            {
                _distandisaPay = value;
                _kolonAdi = "DISTANDISAPAY";
            }
        }
        public Int64 DistandisaPayda
        {
            get { return _distandisaPayda; }
            set
            {
                _distandisaPayda = value;
                _kolonAdi = "DISTANDISAPAYDA";
            }
        }
        public Decimal DistandisaAlani
        {
            get { return _distandisaAlani; }
            set
            {
                _distandisaAlani = value;
                _kolonAdi = "DISTANDISAALANI";
            }
        }
        /// <summary>
        /// The Sbt...Id values are stored as plain numbers; the class does not check them against
        /// any list.
        /// </summary>
        public Int64 SbtKullanimTuruId
        {
            get { return _sbtKullanimTuruId; }
            set
            {
                _sbtKullanimTuruId = value;
                _kolonAdi = "SBTKULLANIMTURUID";
            }
        }
        public Int64 SbtInsaatTuruId
        {
            get { return _sbtInsaatTuruId; }
            set
            {
                _sbtInsaatTuruId = value;
                _kolonAdi = "SBTINSAATTURUID";
            }
        }
        public Int64 SbtInsaatSinifiId
        {
            get { return _sbtInsaatSinifiId; }
            set
            {
                _sbtInsaatSinifiId = value;
                _kolonAdi = "SBTINSAATSINIFIID";
            }
        }
        public Int64 SbtAraziTipiId
        {
            get { return _sbtAraziTipiId; }
            set
            {
                _sbtAraziTipiId = value;
                _kolonAdi = "SBTARAZITIPIID";
            }
        }
        public String Mevki
        {
            get { return _mevki; }
            set
            {
                _mevki = value;
                _kolonAdi = "MEVKI";
            }
        }
        /// <summary>
        /// The property spelled KaloroferVarmi writes the KALORIFERVARMI column, so clearing it by
        /// name takes KALORIFERVARMI.
        /// </summary>
        public Int32 KaloroferVarmi
        {
            get { return _kaloroferVarmi; }
            set
            {
                _kaloroferVarmi = value;
                _kolonAdi = "KALORIFERVARMI";
            }
        }
        public Int32 AsansorVarmi
        {
            get { return _asansorVarmi; }
            set
            {
                _asansorVarmi = value;
                _kolonAdi = "ASANSORVARMI";
            }
        }
        /// <summary>
        /// MuafiyetId writes the SBTMUAFIYETID column, following the SBT prefix of the other id
        /// columns rather than the property name.
        /// </summary>
        public Int64 MuafiyetId
        {
            get { return _muafiyetId; }
            set
            {
                _muafiyetId = value;
                _kolonAdi = "SBTMUAFIYETID";
            }
        }
        /// <summary>
        /// Stored as given; the class applies no range to this value.
        /// </summary>
        public Decimal MuafiyetOran
        {
            get { return _muafiyetOran; }
            set
            {
                _muafiyetOran = value;
                _kolonAdi = "MUAFIYETORAN";
            }
        }
        /// <summary>
        /// A null date is recorded like any other value: setting null and calling
        /// SetDegisenler(null) files a null entry for IKTISAPTARIHI.
        /// </summary>
        public DateTime? IktisapTarihi
        {
            get { return _iktisapTarihi; }
            set
            {
                _iktisapTarihi = value;
                _kolonAdi = "IKTISAPTARIHI";
            }
        }
        /// <summary>
        /// Like the flags, these Int32 codes are accepted without any check against allowed values.
        /// </summary>
        public Int32 InsaatMaliyetBedeliTuru
        {
            get { return _insaatMaliyetBedeliTuru; }
            set
            {
                _insaatMaliyetBedeliTuru = value;
                _kolonAdi = "INSAATMALIYETBEDELITURU";
            }
        }
        public Int32 BeyanTuru
        {
            get { return _beyanTuru; }
            set
            {
                _beyanTuru = value;
                _kolonAdi = "BEYANTURU";
            }
        }
        public Int32 HazineArazisiMi
        {
            get { return _hazineArazisiMi; }
            set
            {
                _hazineArazisiMi = value;
                _kolonAdi = "HAZINEARAZISIMI";
            }
        }
        /// <summary>
        /// BINABITISTARIHI and the two KISITLILIK dates are nullable and start as null until set.
        /// </summary>
        public DateTime? BinaBitisTarihi
        {
            get { return _binaBitisTarihi; }
            set
            {
                _binaBitisTarihi = value;
                _kolonAdi = "BINABITISTARIHI";
            }
        }
        public DateTime? KisitlilikBaslangicTarihi
        {
            get { return _kisitlilikBaslangicTarihi; }
            set
            {
                _kisitlilikBaslangicTarihi = value;
                _kolonAdi = "KISITLILIKBASLANGICTARIHI";
            }
        }
        public DateTime? KisitlilikBitisTarihi
        {
            get { return _kisitlilikBitisTarihi; }
            set
            {
                _kisitlilikBitisTarihi = value;
                _kolonAdi = "KISITLILIKBITISTARIHI";
            }
        }
        public String TapuBagimsizBolumNo
        {
            get { return _tapuBagimsizBolumNo; }
            set
            {
                _tapuBagimsizBolumNo = value;
                _kolonAdi = "TAPUBAGIMSIZBOLUMNO";
            }
        }
        /// <summary>
        /// Cost and tax amounts are stored exactly as set. Nothing here computes one from another,
        /// so the caller fills each one before recording it.
        /// </summary>
        public Decimal InsaatMaliyetFiyati
        {
            get { return _insaatMaliyetFiyati; }
            set
            {
                _insaatMaliyetFiyati = value;
                _kolonAdi = "INSAATMALIYETFIYATI";
            }
        }
        public Decimal InsaatMaliyetBedeli
        {
            get { return _insaatMaliyetBedeli; }
            set
            {
                _insaatMaliyetBedeli = value;
                _kolonAdi = "INSAATMALIYETBEDELI";
            }
        }
        /// <summary>
        /// Kalorifer writes KALORIFERTUTARI, a separate column from the KALORIFERVARMI flag set by
        /// KaloroferVarmi.
        /// </summary>
        public Decimal Kalorifer
        {
            get { return _kalorifer; }
            set
            {
                _kalorifer = value;
                _kolonAdi = "KALORIFERTUTARI";
            }
        }
        /// <summary>
        /// Likewise, Asansor writes ASANSORTUTARI, apart from the ASANSORVARMI flag.
        /// </summary>
        public Decimal Asansor
        {
            get { return _asansor; }
            set
            {
                _asansor = value;
                _kolonAdi = "ASANSORTUTARI";
            }
        }
        public Decimal InsaatToplamMaliyeti
        {
            get { return _insaatToplamMaliyeti; }
            set
            {
                _insaatToplamMaliyeti = value;
                _kolonAdi = "INSAATTOPLAMMALIYETI";
            }
        }
        public Decimal AsinmaTutari
        {
            get { return _asinmaTutari; }
            set
            {
                _asinmaTutari = value;
                _kolonAdi = "ASINMATUTARI";
            }
        }
        public Decimal BinaInsaatMaliyetBedeli
        {
            get { return _binaInsaatMaliyetBedeli; }
            set
            {
                _binaInsaatMaliyetBedeli = value;
                _kolonAdi = "BINAINSAATMALIYETBEDELI";
            }
        }
        public Decimal ArsaBedeli
        {
            get { return _arsaBedeli; }
            set
            {
                _arsaBedeli = value;
                _kolonAdi = "ARSABEDELI";
            }
        }
        public Decimal ArsaFiyati
        {
            get { return _arsaFiyati; }
            set
            {
                _arsaFiyati = value;
                _kolonAdi = "ARSAFIYATI";
            }
        }
        public Decimal AsgariBeyanTutari
        {
            get { return _asgariBeyanTutari; }
            set
            {
                _asgariBeyanTutari = value;
                _kolonAdi = "ASGARIBEYANTUTARI";
            }
        }
        public Decimal AraziFiyati
        {
            get { return _araziFiyati; }
            set
            {
                _araziFiyati = value;
                _kolonAdi = "ARAZIFIYATI";
            }
        }
        public Decimal AraziTutari
        {
            get { return _araziTutari; }
            set
            {
                _araziTutari = value;
                _kolonAdi = "ARAZITUTARI";
            }
        }
        public Decimal RayicBedel
        {
            get { return _rayicBedel; }
            set
            {
                _rayicBedel = value;
                _kolonAdi = "RAYICBEDEL";
            }
        }
        public Decimal HesaplananVergiMatrahi
        {
            get { return _hesaplananVergiMatrahi; }
            set
            {
                _hesaplananVergiMatrahi = value;
                _kolonAdi = "HESAPLANANVERGIMATRAHI";
            }
        }
        public Decimal HesaplananVergiMuafiyeti
        {
            get { return _hesaplananVergiMuafiyeti; }
            set
            {
                _hesaplananVergiMuafiyeti = value;
                _kolonAdi = "HESAPLANANVERGIMUAFIYETI";
            }
        }
        /// <summary>
        /// These are separate columns from the HESAPLANAN values just above. The class keeps both
        /// and copies neither into the other.
        /// </summary>
        public Decimal VergiMatrahi
        {
            get { return _vergiMatrahi; }
            set
            {
                _vergiMatrahi = value;
                _kolonAdi = "VERGIMATRAHI";
            }
        }
        public Decimal VergiTutari
        {
            get { return _vergiTutari; }
            set
            {
                _vergiTutari = value;
                _kolonAdi = "VERGITUTARI";
            }
        }
        /// <summary>
        /// Each MUAF column holds one Decimal, including MuafYili and MuafSure, which are Decimal
        /// rather than integer types.
        /// </summary>
        public Decimal MuafEmekli
        {
            get { return _muafEmekli; }
            set
            {
                _muafEmekli = value;
                _kolonAdi = "MUAFEMEKLI";
            }
        }
        public Decimal MuafYeniBina
        {
            get { return _muafYeniBina; }
            set
            {
                _muafYeniBina = value;
                _kolonAdi = "MUAFYENIBINA";
            }
        }
        public Decimal MuafArazi
        {
            get { return _muafArazi; }
            set
            {
                _muafArazi = value;
                _kolonAdi = "MUAFARAZI";
            }
        }
        public Decimal MuafKisitlilik
        {
            get { return _muafKisitlilik; }
            set
            {
                _muafKisitlilik = value;
                _kolonAdi = "MUAFKISITLILIK";
            }
        }
        public Decimal MuafBeyan
        {
            get { return _muafBeyan; }
            set
            {
                _muafBeyan = value;
                _kolonAdi = "MUAFBEYAN";
            }
        }
        public Decimal MuafYili
        {
            get { return _muafYili; }
            set
            {
                _muafYili = value;
                _kolonAdi = "MUAFYILI";
            }
        }
        public Decimal MuafSure
        {
            get { return _muafSure; }
            set
            {
                _muafSure = value;
                _kolonAdi = "MUAFSURE";
            }
        }
        public String Nitelik
        {
            get { return _nitelik; }
            set
            {
                _nitelik = value;
                _kolonAdi = "NITELIK";
            }
        }
        /// <summary>
        /// LOGISLEMNO is an ordinary column recorded like the others, separate from the Log
        /// property, which has no column.
        /// </summary>
        public String LogIslemNo
        {
            get { return _logIslemNo; }
            set
            {
                _logIslemNo = value;
                _kolonAdi = "LOGISLEMNO";
            }
        }
        /// <summary>
        /// The audit columns follow the same set-then-record rule and are written only if recorded.
        /// </summary>
        public Int64 IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set
            {
                _ilkKayitKullaniciId = value;
                _kolonAdi = "ILKKAYITKULLANICIID";
            }
        }
        public Int64 SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set
            {
                _sonKayitKullaniciId = value;
                _kolonAdi = "SONKAYITKULLANICIID";
            }
        }
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set
            {
                _ilkKayitTarihi = value;
                _kolonAdi = "ILKKAYITTARIHI";
            }
        }
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set
            {
                _sonKayitTarihi = value;
                _kolonAdi = "SONKAYITTARIHI";
            }
        }
        public Int64 LinkId
        {
            get { return _linkId; }
            set
            {
                _linkId = value;
                _kolonAdi = "LINKID";
            }
        }
        #endregion

        #region METHOD
        /// <summary>
        /// Called by the constructor. Calling it after a save keeps the next GetUpdate or GetInsert
        /// from repeating columns recorded earlier.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            _degisenObje.Clear();
        }

        public void SetDegisenlerBosalt(String _kolonAdi)
        {
            // The parameter hides the pending-column field, so this overload never disturbs a
            // setter's pending name; "yili" is looked up as "YILI".
            _kolonAdi = _kolonAdi.ToUpper();
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                // Remove then Add keeps the key and nulls its value, avoiding the
                // ArgumentException that Add raises for an existing key. Absent keys are not
                // added.
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        public void SetDegisenler(Object param)
        {
            // Example: VergiTutari = 150.5m followed by SetDegisenler(150.5m) files 150.5 under
            // VERGITUTARI and blanks the pending name.
            _kolonAdi = _kolonAdi.ToUpper();
            // An earlier entry for the same column is dropped, so the newest value wins and Add
            // does not throw.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);
            // An empty pending name means no column setter ran since the last call, so nothing is
            // filed. The value stored is param, not the field.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);
            _kolonAdi = "";
        }

        public String GetUpdate()
        {
            String sSql = "";
            // The SET text comes from SqlVtIslem.GetUpdate over every recorded entry, including ID
            // if Id was recorded.
            sSql = SqlVtIslem.GetUpdate(_degisenObje);
            // Example: Id 42 with VERGITUTARI recorded gives "Update BVKBEYANHESAPEMLAK SET ",
            // then SqlVtIslem's text for that entry, then " Where ID = " and the ToString of
            // ObjeDonustur.KentLong(42). The entries are not cleared, so a second call returns the
            // same text.
            sSql = "Update " + _tabloAdi + " SET " + sSql + " Where ID = " + ObjeDonustur.KentLong(_id).ToString();
            return sSql;
        }

        public String GetInsert()
        {
            String sSql = "";
            // Built from the same recorded entries, so a column never recorded is absent from the
            // statement. The ID column appears only if Id was recorded.
            sSql = SqlVtIslem.GetInsert(_degisenObje);
            // The table name and the generated text are joined by one space. Like GetUpdate, this
            // leaves _degisenObje as it was.
            sSql = "Insert INTO " + _tabloAdi + " " + sSql;
            return sSql;
        }

        public String GetLog()
        {
            // The log text covers only the recorded entries; the Log property is neither read nor
            // updated.
            String sLog = SqlVtIslem.GetLog(_degisenObje);
            return sLog;
        }
        #endregion
    }
}
