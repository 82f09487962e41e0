/*
 * Defines the Sicil Tahsilat Makbuz exchange. The GType names a SicilKodu under an
 * EMobilKurumSorguCL. The CType returns the sicil record, a list of EMobilMakbuzOzetCL summaries
 * and three totals for Makbuz, Iptal Makbuz and Genel Makbuz amounts.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilSicilTahsilatMakbuzGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long SicilKodu { get; set; }


        public EMobilSicilTahsilatMakbuzGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
        }
    }
    public class EMobilSicilTahsilatMakbuzCType
    {
        public EMobilHataCL HataCLib { get; set; }
        /// <summary>
        /// The three totals are independent fields that start at zero. This class derives
        /// GenelMakbuzToplam neither from the other two nor from MakbuzOzetListCLib.
        /// </summary>
        public decimal MakbuzToplam { get; set; }
        public decimal IptalMakbuzToplam { get; set; }
        public decimal GenelMakbuzToplam { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilCLib { get; set; }
        public List<EMobilMakbuzOzetCL> MakbuzOzetListCLib { get; set; }


        public EMobilSicilTahsilatMakbuzCType()
        {
            SicilCLib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
            MakbuzOzetListCLib = new List<EMobilMakbuzOzetCL>();
            HataCLib = new EMobilHataCL();
            MakbuzToplam = 0;
            IptalMakbuzToplam = 0;
            GenelMakbuzToplam = 0;
        }
    }
}
