/*
 * Holds the values of one report record as a serializable bag of fields, where each public
 * property reads and writes its own private field with no checks or side effects. The three bool
 * flags start false, every string field starts as an empty string, numeric fields start at 0 and
 * DogumTarih starts as null. A ServisIstek instance travels with the object through ServisKontrol,
 * and RaporBvkAboneType wraps one of these beans together with two DataSets.
 */
using System;

namespace BireyKurum.Lib.CLib
{
    [Serializable]
    public class RaporBvkAboneBean
    {
        #region Değişken
        /// <summary>
        /// The flags start false and the constructor sets them false again, so a new bean reports
        /// no record, nothing saved and nothing cancelled until a caller changes them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        /// <summary>
        /// Created here and again in the constructor, so a new bean ends up holding the
        /// constructor's instance; because the class is [Serializable], runtime serialization of
        /// the bean also needs ServisIstek to be serializable.
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        private string _log = "";
        /// <summary>
        /// Key and number fields default to 0, so a stored 0 cannot be told apart from a value that
        /// was never set.
        /// </summary>
        private long _id = 0L;
        private long _aboneNo=0L;
        private long _kodu=0L;
        private long _tckimlikNo=0L;
        /// <summary>
        /// VergiNo is a long here, while RaporBvkSicilBean keeps VergiNo as a string, so copying
        /// between the two needs a conversion.
        /// </summary>
        private long _vergiNo = 0L;
        /// <summary>
        /// Text fields default to "" but the setters accept null, so a caller that assigns null
        /// reads null back.
        /// </summary>
        private string _Adi = "";
        private string _Soyadi = "";
        private string _BabaAdi = "";
        private string _Unvani = "";
        private string _yetkilisi = "";
        private string _AnaAdi = "";
        private string _dogumYeri = "";
        /// <summary>
        /// Nullable with no initializer, so it stays null until set, unlike the text fields.
        /// </summary>
        private DateTime? _DogumTarih;
       
        private string _cepTelefonu = "";
        private long _sbtSicilGrupId = 0L;
        private long _mukellefTipi = 0L;
        private long _cinsiyet = 0L;
        private string _SubeAdi = "";
        private long _DefterNo = 0L;
       
        private long _DefterSayfa = 0L;
        private long _DefterSira = 0L;
        private long _DefterSiraEk = 0L;
        /// <summary>
        /// Stored as an int rather than a bool, so any int value can be set; it defaults to 0.
        /// </summary>
        private int _borcvarmı = 0;
        private string _sayacNo = "";
        #endregion

        #region Constructorlar
        /// <summary>
        /// Leaves the object in the same state as the field initializers, except that ServisKontrol
        /// now points to the second ServisIstek created here.
        /// </summary>
        public RaporBvkAboneBean()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
        #endregion

        #region Tanimlamalar
        public bool KayitVarmi
        {
            get
            {
                return _kayitVarmi;
            }
            set
            {
                _kayitVarmi = value;
            }
        }

        public bool KayitEdildimi
        {
            get
            {
                return _kayitEdildimi;
            }
            set
            {
                _kayitEdildimi = value;
            }
        }

        /// <summary>
        /// The setter replaces the reference outright and accepts null, so readers should not
        /// assume a non-null value once a caller has assigned it.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get
            {
                return _log;
            }
            set
            {
                _log = value;
            }
        }

        public bool IptalEdildimi
        {
            get
            {
                return _iptalEdildimi;
            }
            set
            {
                _iptalEdildimi = value;
            }
        }
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }
        public long AboneNo
        {
            get { return _aboneNo; }
            set
            {
                _aboneNo = value;
            }
        }
        public long Kodu
        {
            get { return _kodu; }
            set
            {
                _kodu = value;
            }
        }
        public long TckimlikNo
        {
            get { return _tckimlikNo; }
            set
            {
                _tckimlikNo = value;
            }
        }
        public long VergiNo
        {
            get { return _vergiNo; }
            set { _vergiNo = value; }
        }
        public string Adi
        {
            get { return _Adi; }
            set
            {
                _Adi = value;
            }
        }
        public string Soyadi
        {
            get { return _Soyadi; }
            set
            {
                _Soyadi = value;
            }
        }
        public string BabaAdi
        {
            get { return _BabaAdi; }
            set
            {
                _BabaAdi = value;
            }
        }
       
        public string AnaAdi
        {
            get { return _AnaAdi; }
            set
            {
                _AnaAdi = value;
            }
        }
        public string DogumYeri
        {
            get { return _dogumYeri; }
            set
            {
                _dogumYeri = value;
            }
        }
        /// <summary>
        /// Returns null when no date was set, so callers need HasValue or ?? before using it as a
        /// DateTime.
        /// </summary>
        public DateTime? DogumTarih
        {
            get { return _DogumTarih; }
            set
            {
                _DogumTarih = value;
            }
        }
        public string CepTelefonu
        {
            get { return _cepTelefonu; }
            set
            {
                _cepTelefonu = value;
            }
        }
        public long SbtSicilGrupId
        {
            get { return _sbtSicilGrupId; }
            set
            {
                _sbtSicilGrupId = value;
            }
        }
        public long MukellefTipi
        {
            get { return _mukellefTipi; }
            set
            {
                _mukellefTipi = value;
            }
        }
        public long Cinsiyet
        {
            get { return _cinsiyet; }
            set
            {
                _cinsiyet = value;
            }
        }

        public string Yetkilisi
        {
            get { return _yetkilisi; }
            set
            {
                _yetkilisi = value;
            }
        }

        public long DefterNo
        {
            get { return _DefterNo; }
            set { _DefterNo = value; }
        }
      
        public string Unvani
        {
            get { return _Unvani; }
            set { _Unvani = value; }
        }
        public string SubeAdi
        {
            get { return _SubeAdi; }
            set { _SubeAdi = value; }
        }
        
        public long DefterSayfa
        {
            get { return _DefterSayfa; }
            set { _DefterSayfa = value; }
        }
        public long DefterSira
        {
            get { return _DefterSira; }
            set { _DefterSira = value; }
        }
        public long DefterSiraEk
        {
            get { return _DefterSiraEk; }
            set { _DefterSiraEk = value; }
        }
        public string SayacNo
        {
            get { return _sayacNo; }
            set { _sayacNo = value; }
        }
        /// <summary>
        /// The public name is lowercase and contains the dotless ı, so data bindings or reflection
        /// lookups must use exactly "borcvarmı".
        /// </summary>
        public int borcvarmı
        {
            get { return _borcvarmı; }
            set { _borcvarmı = value; }
        }
        #endregion
    }
}
