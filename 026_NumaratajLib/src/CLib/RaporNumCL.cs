/*
 * Holds one address row for a numbering report as plain get/set properties, with names stored as
 * text and no SQL or change tracking. RaporNumType wraps one such row together with a ServisIstek,
 * a numeric BeyanTipi and two DataSets. This lets a caller pass the report criteria, the service
 * state and the results around as a single object.
 */
using BelmeRo.Lib.Vt;
using System;

namespace Numarataj.Lib.CLib
{
    [Serializable()]
    public class RaporNumCL
    {
        #region Sql 

        #endregion
        /// <summary>
        /// Flags that are only stored and handed back; nothing in this file reads them.
        /// </summary>
        private bool _kayitVarmi = false;
        private bool _kayitEdildimi = false;
        private bool _iptalEdildimi = false;

        /// <summary>
        /// Replaced by the instance created in the constructor, and replaceable again through
        /// ServisKontrol.
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        private string _kolonAdi = "";
        private string _siraNo = "";

        private long _id = 0;
        private long _Kodu = 0;


        #region DorlezaKPS_DB
        /// <summary>
        /// Names kept for the DorlezaKPS_DB region, held as text for display.
        /// </summary>
        private string _ilAdi = "";
        private string _ilceAdi = "";
        private string _bucakAdi = "";
        private string _koyAdi = "";
        private string _mahalleAdi = "";
        private string _csbmAdi = "";
        #endregion
        private string _siteAdi = "";
        private string _blokAdi = "";
        /// <summary>
        /// Door and inner-door numbers, the independent-section number and the parcel are held as
        /// text, while AdresNo, Ada and BinaNo are numeric. Callers must convert to match.
        /// </summary>
        private string _diskapiNo = "";
        private long _adresNo = 0;
        private string _ickapiNo = "";
        private string _bagimsizbolumno = "";
        private long _pay = 0;
        private long _payda = 0;
        private string _pafta = "";
        private long _ada = 0;
        private string _parsel = "";
        private long _binaNo = 0;
        /// <summary>
        /// Defaults to false; this class only stores it.
        /// </summary>
        private bool _emlakvarmi = false;

        public RaporNumCL()
        {
            _kayitVarmi = false;
            _kayitEdildimi = false;
            IptalEdildimi = false;
            _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
        public bool KayitVarmi { get { return _kayitVarmi; } set { _kayitVarmi = value; } }
        public bool KayitEdildimi { get { return _kayitEdildimi; } set { _kayitEdildimi = value; } }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get { return _servisKontrol; } set { _servisKontrol = value; } }

        public string Log { get { return _log; } set { _log = value; } }
        public bool IptalEdildimi { get { return _iptalEdildimi; } set { _iptalEdildimi = value; } }

        public string SiraNo { get { return _siraNo; } set { _siraNo = value; } }
        public long Id { get { return _id; } set { _id = value; } }
        public long Kodu { get { return _Kodu; } set { _Kodu = value; } }
 
        public string SiteAdi { get { return _siteAdi; } set { _siteAdi = value; } }
        public string BlokAdi { get { return _blokAdi; } set { _blokAdi = value; } }
        public long Pay { get { return _pay; } set { _pay = value; } }
        public long Payda { get { return _payda; } set { _payda = value; } }
        public string Pafta { get { return _pafta; } set { _pafta = value; } }
        public long Ada { get { return _ada; } set { _ada = value; } }
        public string Parsel { get { return _parsel; } set { _parsel = value; } }


        public string IlAdi { get { return _ilAdi; } set { _ilAdi = value; } }
        public string IlceAdi { get { return _ilceAdi; } set { _ilceAdi = value; } }
        public string MahalleAdi { get { return _mahalleAdi; } set { _mahalleAdi = value; } }
        public string CsbmAdi { get { return _csbmAdi; } set { _csbmAdi = value; } }
        public string DiskapiNo { get { return _diskapiNo; } set { _diskapiNo = value; } }
        public long AdresNo { get { return _adresNo; } set { _adresNo = value; } }
        public string IckapiNo { get { return _ickapiNo; } set { _ickapiNo = value; } }
        /// <summary>
        /// The property is spelled Bbagimsizbolumno and backs _bagimsizbolumno, so callers and any
        /// name-based binding must use that exact spelling.
        /// </summary>
        public string Bbagimsizbolumno { get { return _bagimsizbolumno; } set { _bagimsizbolumno = value; } }
        public string BucakAdi { get { return _bucakAdi; } set { _bucakAdi = value; } }
        public string KoyAdi { get { return _koyAdi; } set { _koyAdi = value; } }

        public long BinaNo { get { return _binaNo; } set { _binaNo = value; } }
        public bool Emlakvarmi { get { return _emlakvarmi; } set { _emlakvarmi = value; } }
    }

    /// <summary>
    /// Report container with public fields. The constructor recreates raporDegisken and
    /// ServisKontrol, replacing the initializer instances, and sets BeyanTipi to 0, which is also
    /// the default value of an int.
    /// </summary>
    public class RaporNumType
    {
        public int BeyanTipi { get; set; }
        public RaporNumCL raporDegisken = new RaporNumCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        
        /// <summary>
        /// Two separate DataSets, gridListe and Data, each empty until a caller fills it.
        /// </summary>
        public System.Data.DataSet gridListe = new System.Data.DataSet();
        public System.Data.DataSet Data = new System.Data.DataSet();
      
        public RaporNumType()
        {
            raporDegisken = new RaporNumCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            BeyanTipi = 0;
        }
    }


}
