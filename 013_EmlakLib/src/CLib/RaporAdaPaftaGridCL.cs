/*
 * Holds the filter values for a parcel report in RaporAdaPaftaCL: district, street, site and block
 * names, door numbers, two block and plot pairs, and land-register fields. RaporAdaPaftaType
 * bundles one such object with a year, a ServisIstek and two DataSets, so a report request and its
 * results travel together. Both classes only hold state and have no logic. Every string field
 * starts empty and every number starts at zero, so an unset filter reads as blank rather than
 * null.
 */
using System;
using BelmeRo.Lib.CIstek;
namespace Emlak.Lib.CLib
{
    /// <summary>
    /// Marked serializable so that an object graph holding it, such as RaporAdaPaftaType, can be
    /// serialized.
    /// </summary>
    [Serializable]
    public class RaporAdaPaftaCL
    {
        /// <summary>
        /// Status flags for the last operation on this object; both the initializers and the
        /// constructor set them to false.
        /// </summary>
        bool _kayitVarmi = false; bool _kayitEdildimi = false;
        bool _iptalEdildimi = false;
        /// <summary>
        /// Each instance gets its own ServisIstek here and again in the constructor; the setter can
        /// swap in one shared with other objects.
        /// </summary>
        ServisIstek _servisKontrol = new ServisIstek();
        string _log = "";
        string _kolonAdi = "";


        public RaporAdaPaftaCL()
        {
            _kayitVarmi = false; _kayitEdildimi = false; IptalEdildimi = false;
            _servisKontrol = new ServisIstek();
        }

        public bool KayitVarmi
        { set { _kayitVarmi = value; } get { return _kayitVarmi; } }
        public bool KayitEdildimi
        { set { _kayitEdildimi = value; } get { return _kayitEdildimi; } }

        public ServisIstek ServisKontrol
        { set { _servisKontrol = value; } get { return _servisKontrol; } }

        public string Log
        { set { _log = value; } get { return _log; } }
        public bool IptalEdildimi
        { set { _iptalEdildimi = value; } get { return _iptalEdildimi; } }

        /// <summary>
        /// String filters start as an empty string, not null, so callers can compare them without a
        /// null check.
        /// </summary>
        string _siraNo = ""; public string SiraNo
        { set { _siraNo = value; } get { return _siraNo; } }

        long _sicilid = 0;  public long sicilid
        { set { _sicilid = value; } get { return _sicilid; } }

        long _beyantipi = 0;  public long Beyantipi
        { set { _beyantipi = value; } get { return _beyantipi; } }

        long _aktifliktipi = 0;  public long Aktifliktipi
        { set { _aktifliktipi = value; } get { return _aktifliktipi; } }

        long _mahalleId = 0;    public long MahalleId
        { set { _mahalleId = value; } get { return _mahalleId; } }
        long _csbmId = 0;       public long CsbmId
        { set { _csbmId = value; } get { return _csbmId; } }


        string _siteAdi = "";       public string SiteAdi
        { set { _siteAdi = value; } get { return _siteAdi; } }

        string _blokAdi = "";       public string BlokAdi
        { set { _blokAdi = value; } get { return _blokAdi; } }

        string _diskapiNo = "";     public string DiskapiNo
        { set { _diskapiNo = value; } get { return _diskapiNo; } }

        string _ickapiNo = "";      public string IckapiNo
        { set { _ickapiNo = value; } get { return _ickapiNo; } }

        long _adresNo = 0;          public long AdresNo
        { set { _adresNo = value; } get { return _adresNo; } }

        long _binaNo = 0;           public long BinaNo
        { set { _binaNo = value; } get { return _binaNo; } }

        string _pafta = "";          public string Pafta
        { set { _pafta = value; } get { return _pafta; } }

        /// <summary>
        /// Ada1/Parsel1 and Ada2/Parsel2 form two block and plot pairs. Block numbers are longs
        /// while plot numbers are strings, so a plot value keeps any non-digit characters.
        /// </summary>
        long _ada1 = 0;             public long Ada1
        { set { _ada1 = value; } get { return _ada1; } }

        string _parsel1 = "";       public string Parsel1
        { set { _parsel1 = value; } get { return _parsel1; } }

        long _ada2 = 0;              public long Ada2
        { set { _ada2 = value; } get { return _ada2; } }

        string _parsel2 = "";       public string Parsel2
        { set { _parsel2 = value; } get { return _parsel2; } }

        string _cilt = "";          public string Cilt
        { set { _cilt = value; } get { return _cilt; } }

        string _sahifa = "";        public string Sahifa
        { set { _sahifa = value; } get { return _sahifa; } }

        /// <summary>
        /// An int flag rather than a bool. It starts at 0, and this class assigns no other value.
        /// </summary>
        int _adaparselborcVarmi = 0;
        public int AdaparselborcVarmi
        { set { _adaparselborcVarmi = value; } get { return _adaparselborcVarmi; } }
    }
    [Serializable]
    public class RaporAdaPaftaType
    {
        /// <summary>
        /// The report year, set to 0 by the constructor until a caller supplies one.
        /// </summary>
        public int IslemYili   // get() and set() methods
        { set; get; }

        /// <summary>
        /// Public fields rather than properties, each created at declaration so a new instance
        /// never holds null. The constructor builds raporDegisken and ServisKontrol a second time.
        /// </summary>
        public RaporAdaPaftaCL raporDegisken = new RaporAdaPaftaCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        /// <summary>
        /// gridListe and Data start as empty DataSets, and nothing in this class fills them.
        /// </summary>
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public System.Data.DataSet Data = new System.Data.DataSet();
        public RaporAdaPaftaType()
        {
            IslemYili = 0;
            raporDegisken = new RaporAdaPaftaCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
