using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.Vt;

namespace GenThk.Lib.CLib
{
    /// <summary>
    /// Header record for a provisional occupation-penalty assessment. It uses the same change
    /// tracking: a setter names the column, then SetDegisenler stores the value.
    /// </summary>
    public class GenThkKesinlesmemisEcrimisilCL
    {
        #region Variables
        private DateTime? _beyanTarihi;
        private DateTime? _kabulTarihi;
        private DateTime? _encumenTarihi;
        private DateTime? _bslTarih;
        private DateTime? _btsTarih;
        private DateTime? _tebligTarihi;
        private DateTime? _ilkKayitTarihi;
        private DateTime? _sonKayitTarihi;
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        string _log = "";
        string _sonucAciklama = "";
        /// <summary>
        /// Column named by the latest setter, waiting for SetDegisenler. It is reset to empty once
        /// used.
        /// </summary>
        string _kolonAdi = "";
        string _tabloAdi = "GENTHKKESECRIMISIL";
        /// <summary>
        /// Column name to pending value. Only entries added through SetDegisenler, or by callers
        /// using DegisenObje, reach the generated statements.
        /// </summary>
        Dictionary<string, object> _degisenObje = new Dictionary<string, object>();

        private long _id = 0;
        private long _bolgeId = 0;
        private long _sicilId = 0;
        private long _sicilBeyanSira = 0;
        private long _duzeltmeBeyanSira = 0;
        private int _beyanSekli = 0;
        private long _taksitSayisi = 0;
        private long _encumenNo = 0;
        private string _toplamSure = "";
        private decimal _ecrimisilTutari = 0;
        private decimal _matrah = 0;
        private string _dosyaNo = "";
        private long _bagimsizBolumId = 0;
        private int _tebligEdildiMi = 0;
        private long _beyanId = 0;
        private string _aciklama = "";
        private decimal _toplamAlan = 0;
        private decimal _isgalEdilenAlan = 0;
        private int _duzelmeBeyanMi = 0;
        private string _duzelmeAciklama = "";
        private long _PesinOdemeIndirimOrani = 0;
        private long _faaliyetTuruId = 0;
        private string _logIslemNo = "";
        private long _ilkKayitKullaniciId = 0;
        private long _sonKayitKullaniciId = 0;
        private long _linkId = 0;
        /// <summary>
        /// Nested independent-unit record. It has no column of its own, so changing it never adds
        /// entries to this record's dictionary.
        /// </summary>
        private Numarataj.Lib.CLib.NumBagimsizBolumCL _numBagimsizBolumCl = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
        #endregion

        /// <summary>
        /// Sınıfın türeticisi, değişkenleri başlatır
        /// </summary>
        public GenThkKesinlesmemisEcrimisilCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            _iptalEdildimi = false;
            // The dictionary starts empty, so this only sets up the same state a reset gives.
            SetDegisenlerBosalt();
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde KayitVarmi özelliğini GET/SET eder
        /// </summary>
        public bool KayitVarmi
        {
            get { return _kayitVarmi; }
            set { _kayitVarmi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde KayitEdildimi özelliğini GET/SET eder
        /// </summary>
        public bool KayitEdildimi
        {
            get { return _kayitEdildimi; }
            set { _kayitEdildimi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde IptalEdildimi özelliğini GET/SET eder
        /// </summary>
        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde LogSonuc özelliğini GET/SET eder
        /// </summary>
        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde SonucAciklama özelliğini GET/SET eder
        /// </summary>
        public string SonucAciklama
        {
            get { return _sonucAciklama; }
            set { _sonucAciklama = value; }
        }


        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içindeki tablo adı GET eder
        /// </summary>
        public string TabloAdi
        {
            get { return _tabloAdi; }
        }

        /// <summary>
        /// Sınıfın CLKaydedilmisBilgi nesnesi içinde değiştirilen objelerin bilgisi tutan değişken DICTIONARY<>obje GET/SET eder
        /// </summary>
        public Dictionary<string, object> DegisenObje
        {
            // Callers get the live dictionary. Edits through it change the generated SQL directly.
            get { return _degisenObje; }
            set { _degisenObje = value; }
        }

        /// <summary>
        /// Not column-backed. Its setter does not name a column, and nothing from it goes into this
        /// record's statements.
        /// </summary>
        public Numarataj.Lib.CLib.NumBagimsizBolumCL NumBagimsizBolumCl
        {
            get { return _numBagimsizBolumCl; }
            set { _numBagimsizBolumCl = value; }
        }

       

        /// <summary>
        /// Tablonun ID alanının GET/SET eder
        /// </summary>
        public long Id
        {
            get { return _id; }
            // Setting Id names the ID column as well. A SetDegisenler call after it would add ID
            // to the changed columns.
            set { _id = value; _kolonAdi = "ID"; }
        }
        /// <summary>
        /// Tablonun ToplamSure alanının GET/SET eder
        /// </summary>
        public string ToplamSure
        {
            get { return _toplamSure; }
            // Mark the change with SetDegisenler(value) right after this setter, before another
            // setter replaces the pending column name.
            set { _toplamSure = value; _kolonAdi = "TOPLAMSURE"; }
        }
        /// <summary>
        /// Tablonun TaksitSayisi alanının GET/SET eder
        /// </summary>
        public long TaksitSayisi
        {
            get { return _taksitSayisi; }
            set { _taksitSayisi = value; _kolonAdi = "TAKSITSAYISI"; }
        }
        /// <summary>
        /// Tablonun EncumenNo alanının GET/SET eder
        /// </summary>
        public long EncumenNo
        {
            get { return _encumenNo; }
            set { _encumenNo = value; _kolonAdi = "ENCUMENNO"; }
        }
        /// <summary>
        /// Tablonun EncumenTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? EncumenTarihi
        {
            get { return _encumenTarihi; }
            set { _encumenTarihi = value; _kolonAdi = "ENCUMENTARIHI"; }
        }
        /// <summary>
        /// Tablonun TebligTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? TebligTarihi
        {
            get { return _tebligTarihi; }
            set { _tebligTarihi = value; _kolonAdi = "TEBLIGTARIHI"; }
        }
        /// <summary>
        /// Tablonun BslTarih alanının GET/SET eder
        /// </summary>
        public DateTime? BslTarih
        {
            get { return _bslTarih; }
            set { _bslTarih = value; _kolonAdi = "BSLTARIH"; }
        }
        /// <summary>
        /// Tablonun BtsTarih alanının GET/SET eder
        /// </summary>
        public DateTime? BtsTarih
        {
            get { return _btsTarih; }
            set { _btsTarih = value; _kolonAdi = "BTSTARIH"; }
        }
        /// <summary>
        /// Tablonun DosyaNo alanının GET/SET eder
        /// </summary>
        public string DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; _kolonAdi = "DOSYANO"; }
        }
        /// <summary>
        /// Tablonun EcrimisilTutari alanının GET/SET eder
        /// </summary>
        public decimal EcrimisilTutari
        {
            get { return _ecrimisilTutari; }
            set { _ecrimisilTutari = value; _kolonAdi = "ECRIMISILTUTARI"; }
        }
        /// <summary>
        /// Tablonun Matrah alanının GET/SET eder
        /// </summary>
        public decimal Matrah
        {
            get { return _matrah; }
            set { _matrah = value; _kolonAdi = "MATRAH"; }
        }
        /// <summary>
        /// Tablonun BolgeId alanının GET/SET eder
        /// </summary>
        public long BolgeId
        {
            get { return _bolgeId; }
            // The column name differs from the property name: BolgeId is stored in SBTBOLGEID.
            set { _bolgeId = value; _kolonAdi = "SBTBOLGEID"; }
        }
        /// <summary>
        /// Tablonun SicilId alanının GET/SET eder
        /// </summary>
        public long SicilId
        {
            get { return _sicilId; }
            // SicilId maps to the BVKSICILID column.
            set { _sicilId = value; _kolonAdi = "BVKSICILID"; }
        }
        /// <summary>
        /// Tablonun BeyanTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? BeyanTarihi
        {
            get { return _beyanTarihi; }
            set { _beyanTarihi = value; _kolonAdi = "BEYANTARIHI"; }
        }
        /// <summary>
        /// Tablonun KabulTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? KabulTarihi
        {
            get { return _kabulTarihi; }
            set { _kabulTarihi = value; _kolonAdi = "KABULTARIHI"; }
        }
        /// <summary>
        /// Tablonun BeyanId alanının GET/SET eder
        /// </summary>
        public long BeyanId
        {
            get { return _beyanId; }
            // BeyanId maps to the BVKBEYANID column.
            set { _beyanId = value; _kolonAdi = "BVKBEYANID"; }
        }
        /// <summary>
        /// Tablonun TebligEdildiMi alanının GET/SET eder
        /// </summary>
        public int TebligEdildiMi
        {
            get { return _tebligEdildiMi; }
            set { _tebligEdildiMi = value; _kolonAdi = "TEBLIGEDILDIMI"; }
        }
        /// <summary>
        /// Tablonun BeyanSekli alanının GET/SET eder
        /// </summary>
        public int BeyanSekli
        {
            get { return _beyanSekli; }
            set { _beyanSekli = value; _kolonAdi = "BEYANSEKLI"; }
        }
        /// <summary>
        /// Tablonun SicilBeyanSira alanının GET/SET eder
        /// </summary>
        public long SicilBeyanSira
        {
            get { return _sicilBeyanSira; }
            set { _sicilBeyanSira = value; _kolonAdi = "SICILBEYANSIRA"; }
        }
        /// <summary>
        /// Tablonun DuzeltmeBeyanSira alanının GET/SET eder
        /// </summary>
        public long DuzeltmeBeyanSira
        {
            get { return _duzeltmeBeyanSira; }
            set { _duzeltmeBeyanSira = value; _kolonAdi = "DUZELTMEBEYANSIRA"; }
        }
        /// <summary>
        /// Tablonun BagimsizBolumId alanının GET/SET eder
        /// </summary>
        public long BagimsizBolumId
        {
            get { return _bagimsizBolumId; }
            set
            {
                _bagimsizBolumId = value;
                // BagimsizBolumId maps to NUMBAGIMSIZBOLUMID. It is set apart from
                // NumBagimsizBolumCl, so the two are not kept in step here.
                _kolonAdi = "NUMBAGIMSIZBOLUMID";
            }
        }
        /// <summary>
        /// Tablonun Aciklama alanının GET/SET eder
        /// </summary>
        public string Aciklama
        {
            get { return _aciklama; }
            set { _aciklama = value; _kolonAdi = "ACIKLAMA"; }
        }
        /// <summary>
        /// Tablonun ToplamAlan alanının GET/SET eder
        /// </summary>
        public decimal ToplamAlan
        {
            get { return _toplamAlan; }
            set { _toplamAlan = value; _kolonAdi = "TOPLAMALAN"; }
        }
        /// <summary>
        /// Tablonun IsgalEdilenAlan alanının GET/SET eder
        /// </summary>
        public decimal IsgalEdilenAlan
        {
            get { return _isgalEdilenAlan; }
            set { _isgalEdilenAlan = value; _kolonAdi = "ISGALEDILENALAN"; }
        }
        /// <summary>
        /// Tablonun DuzelmeBeyanMi alanının GET/SET eder
        /// </summary>
        public int DuzelmeBeyanMi
        {
            get { return _duzelmeBeyanMi; }
            // The property is DuzelmeBeyanMi, but the column is DUZELTMEBEYANMI. Use the column
            // spelling when working with DegisenObje keys.
            set { _duzelmeBeyanMi = value; _kolonAdi = "DUZELTMEBEYANMI"; }
        }
        /// <summary>
        /// Tablonun DuzelmeAciklama alanının GET/SET eder
        /// </summary>
        public string DuzelmeAciklama
        {
            get { return _duzelmeAciklama; }
            // DuzelmeAciklama writes to the DUZELTMEACIKLAMA column.
            set { _duzelmeAciklama = value; _kolonAdi = "DUZELTMEACIKLAMA"; }
        }
        /// <summary>
        /// Tablonun PesinOdemeIndirimOrani alanının GET/SET eder
        /// </summary>
        public long PesinOdemeIndirimOrani
        {
            get { return _PesinOdemeIndirimOrani; }
            // Held as a long, so a fractional rate cannot be stored in this property.
            set { _PesinOdemeIndirimOrani = value; _kolonAdi = "PESINODEMEINDIRIMORANI"; }
        }
        /// <summary>
        /// Tablonun FaaliyetTuruId alanının GET/SET eder
        /// </summary>
        public long FaaliyetTuruId
        {
            get { return _faaliyetTuruId; }
            // FaaliyetTuruId maps to SBTFAALIYETTURUID.
            set { _faaliyetTuruId = value; _kolonAdi = "SBTFAALIYETTURUID"; }
        }
        /// <summary>
        /// Tablonun LogIslemNo alanının GET/SET eder
        /// </summary>
        public string LogIslemNo
        {
            get { return _logIslemNo; }
            set { _logIslemNo = value; _kolonAdi = "LOGISLEMNO"; }
        }
        /// <summary>
        /// Tablonun IlkKayitKullaniciId alanının GET/SET eder
        /// </summary>
        public long IlkKayitKullaniciId
        {
            get { return _ilkKayitKullaniciId; }
            set { _ilkKayitKullaniciId = value; _kolonAdi = "ILKKAYITKULLANICIID"; }
        }
        /// <summary>
        /// Tablonun SonKayitKullaniciId alanının GET/SET eder
        /// </summary>
        public long SonKayitKullaniciId
        {
            get { return _sonKayitKullaniciId; }
            set { _sonKayitKullaniciId = value; _kolonAdi = "SONKAYITKULLANICIID"; }
        }
        /// <summary>
        /// Tablonun IlkKayitTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; _kolonAdi = "ILKKAYITTARIHI"; }
        }
        /// <summary>
        /// Tablonun SonKayitTarihi alanının GET/SET eder
        /// </summary>
        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; _kolonAdi = "SONKAYITTARIHI"; }
        }
        /// <summary>
        /// Tablonun LinkId alanının GET/SET eder
        /// </summary>
        public long LinkId
        {
            get { return _linkId; }
            set { _linkId = value; _kolonAdi = "LINKID"; }
        }


        /// <summary>
        /// Değişikliği olan objeleri tutan dictionary objesini boşaltır.
        /// </summary>
        public void SetDegisenlerBosalt()
        {
            // Drops all recorded changes. Needed between statements so that one save does not
            // resend the previous columns.
            _degisenObje.Clear();
        }

        /// <summary>
        /// Değişikliği olan value tutan dictionary objesine istenen kolon bilgisini boşaltır.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void SetDegisenlerBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // Only a column already recorded is affected. Its value becomes null and the key
            // stays, so the column is still written in later statements.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Değişen değerleri dictionary objesine atar 
        /// </summary>
        /// <param name="param"></param>
        public void SetDegisenler(object param)
        {

            _kolonAdi.ToUpper();
            // Removing before adding replaces an earlier value for the same column instead of
            // throwing on a duplicate key.
            if (_degisenObje.ContainsKey(_kolonAdi))
                _degisenObje.Remove(_kolonAdi);

            // An empty pending name means no setter ran since the last call, so the value is
            // ignored.
            if (_kolonAdi.Length > 0)
                _degisenObje.Add(_kolonAdi, param);

            // After use, the name is cleared so a repeated call cannot record the same column
            // twice.
            _kolonAdi = "";

        }

        /// <summary>
        /// Dictionary objesindeki istenen Value değerini boşaltır.
        /// </summary>
        /// <param name="_kolonAdi"></param>
        public void GetBosalt(string _kolonAdi)
        {
            _kolonAdi.ToUpper();
            // Same effect as SetDegisenlerBosalt(string): a present key keeps its place with a
            // null value.
            if (_degisenObje.ContainsKey(_kolonAdi))
            {
                _degisenObje.Remove(_kolonAdi);
                _degisenObje.Add(_kolonAdi, null);
            }
        }

        /// <summary>
        /// Update modunda dictionary objesindeki değişen değerlere göre query oluşturur.
        /// </summary>
        /// <returns></returns>
        public string GetUpdate()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetUpdate(_degisenObje);
            // The row is chosen by the current _id, not by any ID entry in the dictionary. With
            // _id = 7 the statement ends "Where ID = 7".
            _queryString = "Update " + _tabloAdi + " SET " + _queryString + " Where ID = " + ObjeDonustur.KentLong(_id);
            return _queryString;
        }

        /// <summary>
        /// Insert modunda dictionary objesindeki değişen değerlere göre query oluşturur.
        /// </summary>
        /// <returns></returns>
        public string GetInsert()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetInsert(_degisenObje);
            // The insert lists only the columns recorded in the dictionary. Any other columns are
            // left to the table's own defaults.
            _queryString = "Insert INTO " + _tabloAdi + " " + _queryString;
            return _queryString;
        }
        /// <summary>
        /// Uses the changed entries, so it must run before they are cleared.
        /// </summary>
        public string GetLog()
        {
            String _queryString = "";
            _queryString = SqlVtIslem.GetLog(_degisenObje);
            return _queryString;
        }
    }
}
