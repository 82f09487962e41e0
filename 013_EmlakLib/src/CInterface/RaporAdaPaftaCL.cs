/*
 * Serializable report row for parcel and map-sheet listings. Each instance holds one registry's
 * declaration and activity types, its street address parts, address and building numbers, Pafta,
 * two Ada/Parsel pairs, Cilt and Sahifa. Every public property reads and writes only its own
 * private field, with no checks or side effects. Strings start empty and numbers start at 0. The
 * constructor resets three status flags and the service object to the values their initializers
 * already gave.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;


namespace Emlak.Lib.CInterface
{
    [Serializable]
    public class RaporAdaPaftaCL
    {

        #region Private Değişkenler
        /// <summary>
        /// The class never changes these status flags itself, so they remain false until a caller
        /// sets them.
        /// </summary>
        bool _kayitVarmi = false;
        bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        /// <summary>
        /// The service object is created here and again in the constructor, so after construction
        /// the instance holds the constructor's object.
        /// </summary>
        ServisIstek _servisKontrol = new ServisIstek();
        string _log = "";
        string _kolonAdi = "";

        
        /// <summary>
        /// SiraNo is stored as text, so any numeric use of it needs a conversion by the caller.
        /// </summary>
        string _siraNo = "";
        long _sicilid = 0;
        long _beyantipi = 0;
        long _aktifliktipi = 0;
        string _mahalleAdi = "";
        string _csbmAdi = "";
        string _siteAdi = "";
        string _blokAdi = "";
        string _diskapiNo = "";
        string _ickapiNo = "";
        long _adresNo = 0;
        long _binaNo = 0;
        string _pafta = "";
        /// <summary>
        /// Neither Ada/Parsel pair is nullable, so a value of 0 cannot be told apart from an
        /// unassigned value.
        /// </summary>
        long _ada1 = 0;
        long _parsel1 = 0;
        long _ada2 = 0;
        long _parsel2 = 0;
        string _cilt = "";
        string _sahifa = "";


        #endregion Private Değişkenler

        #region Constructors
        //default constructor
        public RaporAdaPaftaCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            // IptalEdildimi is set through its property, while the other two flags are set through
            // their fields. The setter only stores the value, so the result is identical.
            IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
        }
        #endregion
      

        #region Public Accesors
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
        public ServisIstek ServisKontrol
        {
            get { return _servisKontrol; }
            set { _servisKontrol = value; }
        }

        public string Log
        {
            get { return _log; }
            set { _log = value; }
        }

        public bool IptalEdildimi
        {
            get { return _iptalEdildimi; }
            set { _iptalEdildimi = value; }
        }

        public String SiraNo
        {
            get { return _siraNo; }
            set { _siraNo = value; }
        }
        /// <summary>
        /// This property is named in lower case as sicilid, and serializers or binders that match
        /// by member name see it with that exact spelling.
        /// </summary>
        public long sicilid
        {
            get { return _sicilid; }
            set { _sicilid = value; }
        }
        public long Beyantipi
        {
            get { return _beyantipi; }
            set { _beyantipi = value; }
        }
        public long Aktifliktipi
        {
            get { return _aktifliktipi; }
            set { _aktifliktipi = value; }
        }
        public String MahalleAdi
        {
            get { return _mahalleAdi; }
            set { _mahalleAdi = value; }
        }
        public String CsbmAdi
        {
            get { return _csbmAdi; }
            set { _csbmAdi = value; }
        }
        /// <summary>
        /// The door numbers are strings, so they can hold non-digit text, whereas BinaNo and
        /// AdresNo are long values.
        /// </summary>
        public String IckapiNo
        {
            get { return _ickapiNo; }
            set { _ickapiNo = value; }
        }
        public String DiskapiNo
        {
            get { return _diskapiNo; }
            set { _diskapiNo = value; }
        }
        public String SiteAdi
        {
            get { return _siteAdi; }
            set { _siteAdi = value; }
        }
        public String BlokAdi
        {
            get { return _blokAdi; }
            set { _blokAdi = value; }
        }
        public long BinaNo
        {
            get { return _binaNo; }
            set { _binaNo = value; }
        }
        public long Ada1
        {
            get { return _ada1; }
            set { _ada1 = value; }
        }
        public long Ada2
        {
            get { return _ada2; }
            set { _ada2 = value; }
        }
        public long Parsel1
        {
            get { return _parsel1; }
            set { _parsel1 = value; }
        }
        public long Parsel2
        {
            get { return _parsel2; }
            set { _parsel2 = value; }
        }
        public long AdresNo
        {
            get { return _adresNo; }
            set { _adresNo = value; }
        }
        public String Pafta
        {
            get { return _pafta; }
            set { _pafta = value; }
        }
        public String Cilt
        {
            get { return _cilt; }
            set { _cilt = value; }
        }
        public String Sahifa
        {
            get { return _sahifa; }
            set { _sahifa = value; }
        }
        #endregion
    }
}
