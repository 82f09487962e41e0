/*
 * Defines the Tahakkuk report exchange. The GType carries an EMobilKurumSorguCL and a Bsl/Bts date
 * range. The CType returns a TahakkukToplam, a list of ECihazTahakkukRaporCL rows and an error
 * holder.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Data.SqlClient;

using BelmeRo.Lib.EMobil.Lib;
using GenThk.Lib.EMobil.Lib;



namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazTahakkukRaporCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }
        /// <summary>
        /// TahakkukToplam is a separate value, and nothing in this class sums it from
        /// TahakkukOzetListCLib.
        /// </summary>
        public decimal TahakkukToplam { get; set; }
        public List<GenThk.Lib.EMobil.Lib.ECihazTahakkukRaporCL> TahakkukOzetListCLib { get; set; }

        public ECihazTahakkukRaporCType()
        {
            TahakkukOzetListCLib = new List<GenThk.Lib.EMobil.Lib.ECihazTahakkukRaporCL>();
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
            TahakkukToplam = 0;
        }
    }

    public class ECihazTahakkukRaporGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public DateTime TahsilatBslTarihi { get; set; }
        public DateTime TahsilatBtsTarihi { get; set; }

        public ECihazTahakkukRaporGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            // Both ends of the range start at 1900-01-01 because DateTime cannot be null, so a
            // caller that leaves them unset sends that date.
            TahsilatBslTarihi = new DateTime(1900, 1, 1);
            TahsilatBtsTarihi = new DateTime(1900, 1, 1);
        }
    }
}
