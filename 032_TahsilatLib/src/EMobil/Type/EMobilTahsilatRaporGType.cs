/*
 * Defines the Tahsilat Rapor exchange. The GType carries an EMobilKurumSorguCL with a Bsl/Bts date
 * range. The CType returns a MakbuzToplam, a list of EMobilMakbuzOzetCL summaries and an error
 * holder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilTahsilatRaporGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public DateTime TahsilatBslTarihi { get; set; }
        public DateTime TahsilatBtsTarihi { get; set; }

        public EMobilTahsilatRaporGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            // Both dates start at 1900-01-01 because DateTime cannot be null.
            TahsilatBslTarihi = new DateTime(1900, 1, 1);
            TahsilatBtsTarihi = new DateTime(1900, 1, 1);
        }
    }
    public class EMobilTahsilatRaporCType
    {
        public EMobilHataCL HataCLib { get; set; }
        /// <summary>
        /// MakbuzToplam is not summed from MakbuzOzetListCLib by this class; it holds whatever the
        /// filling code sets.
        /// </summary>
        public decimal MakbuzToplam { get; set; }
        public List<EMobilMakbuzOzetCL> MakbuzOzetListCLib { get; set; }

        public EMobilTahsilatRaporCType()
        {
            MakbuzOzetListCLib = new List<EMobilMakbuzOzetCL>();
            HataCLib = new EMobilHataCL();
            MakbuzToplam = 0;
        }
    }
}
