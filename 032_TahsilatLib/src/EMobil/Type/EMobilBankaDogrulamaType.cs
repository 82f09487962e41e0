/*
 * Defines the Banka Dogrulama exchange. The GType sends an EMobilKurumSorguCL with SicilKodu and
 * AboneKodu, both starting at zero. The CType returns an error holder and a list of
 * DorlezaReferansNo strings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilBankaDogrulamaGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long SicilKodu { get; set; }
        public long AboneKodu { get; set; }


        public EMobilBankaDogrulamaGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
            AboneKodu = 0;
        }
    }
    public class EMobilBankaDogrulamaCType
    {
        public EMobilHataCL HataCLib { get; set; }
        /// <summary>
        /// The list starts empty rather than null, so a new instance can be iterated without a null
        /// check.
        /// </summary>
        public List<string> DorlezaReferansNo { get; set; }

        public EMobilBankaDogrulamaCType()
        {
            HataCLib = new EMobilHataCL();
            DorlezaReferansNo = new List<string>();
        }
    }
}
