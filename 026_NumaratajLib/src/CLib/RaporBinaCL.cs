/*
 * Carries one row of a building report as plain properties with no change tracking or SQL
 * building. RaporBinaType bundles one such row with a ServisIstek object and a DataSet, so a
 * single object can carry the report criteria, the service state and the grid results together.
 */
using BelmeRo.Lib.Vt;
using System;

namespace Numarataj.Lib.CLib
{
    [Serializable()]
    public class RaporBinaCL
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
        /// The field initializer and the constructor each create a ServisIstek, so a new instance
        /// holds the one made in the constructor. The setter lets a caller swap in its own.
        /// </summary>
        private BelmeRo.Lib.CIstek.ServisIstek _servisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        private string _log = "";
        private string _kolonAdi = "";
        private string _siraNo = "";

        private long _id = 0;
        private long _Kodu = 0;

        #region DorlezaKPS_DB
        /// <summary>
        /// Ids kept for the DorlezaKPS_DB region.
        /// </summary>
        private long _sbtIlceID = 0;
        private long _gmyMahalleID = 0;
        private long _gmyCsmbID = 0;
        #endregion

        private string _siteAdi = "";
        private string _blokAdi = "";
        /// <summary>
        /// Numeric report fields start at 0 and are stored unchecked. For example, a Payda of 0 is
        /// accepted as is.
        /// </summary>
        private long _uavtAdresKodu = 0;
        private long _pay = 0;
        private long _payda = 0;
        private long _ada = 0;
        private long _parsel = 0;

        public RaporBinaCL()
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
        
        public long SbtIlceId { get { return _sbtIlceID; } set { _sbtIlceID = value; } }
        public long GmyMahalleId { get { return _gmyMahalleID; } set { _gmyMahalleID = value; } }
        public long GmyCsmbId { get { return _gmyCsmbID; } set { _gmyCsmbID = value; } }

        public string SiteAdi { get { return _siteAdi; } set { _siteAdi = value; } }
        public string BlokAdi { get { return _blokAdi; } set { _blokAdi = value; } }
        public long UavtAdresKodu { get { return _uavtAdresKodu; } set { _uavtAdresKodu = value; } }
        public long Pay { get { return _pay; } set { _pay = value; } }
        public long Payda { get { return _payda; } set { _payda = value; } }
        public long Ada { get { return _ada; } set { _ada = value; } }
        public long Parsel { get { return _parsel; } set { _parsel = value; } }

    }
    /// <summary>
    /// Report container with public fields. The constructor recreates raporDegisken and
    /// ServisKontrol, replacing the instances made by the field initializers.
    /// </summary>
    public class RaporBinaType
    {
        public RaporBinaCL raporDegisken = new RaporBinaCL();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// Starts as an empty DataSet with no tables until a caller fills it.
        /// </summary>
        public System.Data.DataSet gridListe = new System.Data.DataSet();
      
        public RaporBinaType()
        {
            raporDegisken = new RaporBinaCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
