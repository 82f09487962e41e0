/*
 * Holds the values of one report record as a serializable bag of fields, where each public
 * property reads and writes its own private field with no checks or side effects. Compared with
 * RaporBvkAboneBean it stores VergiNo as text and adds a file number, three Plaka parts, Arac and
 * Kooperatif text fields, and five location-related numbers. Defaults are not uniform: most
 * strings start as "", but the Plaka2, Plaka3, Kooperatif and Arac fields start as null.
 * RaporBvkSicilType wraps one of these beans with two DataSets.
 */
using System;

namespace BireyKurum.Lib.CLib
{
    [Serializable]
    public class RaporBvkSicilBean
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
        /// Created here and again in the constructor, so a new bean keeps the constructor's
        /// instance; [Serializable] runtime serialization of the bean also needs ServisIstek to be
        /// serializable.
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        private string _log = "";
        /// <summary>
        /// Numeric fields default to 0, so 0 cannot be told apart from a value that was never set.
        /// </summary>
        private long _id = 0L;
        private long _kodu = 0L;
        
        private long _tckimlikNo = 0L;
        /// <summary>
        /// Text here, defaulting to "", while RaporBvkAboneBean stores VergiNo as a long; copying
        /// between the two needs a conversion in each direction.
        /// </summary>
        private string _vergiNo = "";

        /// <summary>
        /// These text fields default to "" but the setters accept null, so a caller that assigns
        /// null reads null back.
        /// </summary>
        private string _Adi = "";
        private string _Soyadi = "";
       
        private string _BabaAdi = "";
        private string _Unvani = "";
        private string _yetkilisi = "";
        private string _AnaAdi = "";
       
        private string _dogumYeri = "";
        /// <summary>
        /// Nullable with no initializer, so it stays null until set.
        /// </summary>
        private DateTime? _DogumTarih;
        /// <summary>
        /// Plaka1 is numeric while Plaka2 and Plaka3 are strings, so the three parts cannot be
        /// combined without converting the first.
        /// </summary>
        private long _plaka1;
        /// <summary>
        /// From here through _aracSasiNo the string fields have no initializer and read as null
        /// rather than "" until set, so code that calls Length or Trim on them must check for null
        /// first.
        /// </summary>
        private string _plaka2;
        private string _plaka3;
        private string _kooperatif;
        private string _aracMarka;
        private string _aracModel;
        private string _aracCinsi;
        private string _aracTip;
        private string _aracRenk;
        private string _aracMotorNo;
        private string _aracSasiNo;
        /// <summary>
        /// These three take an explicit 0L, the same value the uninitialized long fields below get
        /// by default.
        /// </summary>
        private long _sbtSicilGrupId = 0L;
        private long _mukellefTipi = 0L;
        private long _cinsiyet = 0L;
        private string _SubeAdi = "";
        /// <summary>
        /// No initializers, so the five location numbers read as 0 until set, and a 0 cannot be
        /// told from an unset value.
        /// </summary>
        private long _mahalleId;
        private long _sokakId;
        private long _binaId;
        private long _bagimsizBolumId;
        private long _bolumTipi;
        
        /// <summary>
        /// Unlike the Arac fields above, this string starts as "" and the file number as 0.
        /// </summary>
        private string _cepTelefonu = "";
        private long _dosyaNo = 0L;
        #endregion

        #region Constructorlar
        /// <summary>
        /// Leaves the object in the same state as the field initializers, except that ServisKontrol
        /// points to the second ServisIstek created here.
        /// </summary>
        public RaporBvkSicilBean()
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
        /// <summary>
        /// Any text is accepted, including null or non-digit characters; nothing here checks its
        /// format.
        /// </summary>
        public string VergiNo
        {
            get { return _vergiNo; }
            set
            {
                _vergiNo = value;
            }
        }
        /// <summary>
        /// Defaults to 0 from its initializer, so an unset file number reads as 0.
        /// </summary>
        public long DosyaNo
        {
            get { return _dosyaNo; }
            set { _dosyaNo = value; }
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
        public string CepTelefonu
        {
            get { return _cepTelefonu; }
            set
            {
                _cepTelefonu = value;
            }
        }
        public DateTime? DogumTarih
        {
            get { return _DogumTarih; }
            set
            {
                _DogumTarih = value;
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
        /// <summary>
        /// Stores any long, including 0 or negative values; it defaults to 0 because the field has
        /// no initializer.
        /// </summary>
        public long Plaka1
        {
            get { return _plaka1; }
            set { _plaka1 = value; }
        }
        /// <summary>
        /// Returns null on a new bean because the field has no initializer, unlike Adi or Unvani,
        /// which return "".
        /// </summary>
        public string Plaka2
        {
            get { return _plaka2; }
            set { _plaka2 = value; }
        }
        public string Plaka3
        {
            get { return _plaka3; }
            set { _plaka3 = value; }
        }
        public string AracMarka
        {
            get { return _aracMarka; }
            set { _aracMarka = value; }
        }
        public string AracModel
        {
            get { return _aracModel; }
            set { _aracModel = value; }
        }
        public string AracCinsi
        {
            get { return _aracCinsi; }
            set { _aracCinsi = value; }
        }
        public string AracTip
        {
            get { return _aracTip; }
            set { _aracTip = value; }
        }        
        public string AracRenk
        {
            get { return _aracRenk; }
            set { _aracRenk = value; }
        }
        public string AracMotorNo
        {
            get { return _aracMotorNo; }
            set { _aracMotorNo = value; }
        }
        public string AracSasiNo
        {
            get { return _aracSasiNo; }
            set { _aracSasiNo = value; }
        }
        /// <summary>
        /// Returns null on a new bean, like the Arac properties, so callers must handle null before
        /// using it as text.
        /// </summary>
        public string Kooperatif
        {
            get { return _kooperatif; }
            set { _kooperatif = value; }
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
        /// <summary>
        /// MahalleId, SokakId, BinaId, BagimsizBolumId and BolumTipi are plain stored numbers;
        /// nothing here keeps them consistent with each other.
        /// </summary>
        public long MahalleId
        {
            get { return _mahalleId; }
            set { _mahalleId = value; }
        }
        public long SokakId
        {
            get { return _sokakId; }
            set { _sokakId = value; }
        }
        public long BinaId
        {
            get { return _binaId; }
            set { _binaId = value; }
        }
        public long BagimsizBolumId
        {
            get { return _bagimsizBolumId; }
            set { _bagimsizBolumId = value; }
        }
        /// <summary>
        /// Stored as a long with no range check, so any value can be set; it defaults to 0.
        /// </summary>
        public long BolumTipi
        {
            get { return _bolumTipi; }
            set { _bolumTipi = value; }
        }
        #endregion
    }
}
