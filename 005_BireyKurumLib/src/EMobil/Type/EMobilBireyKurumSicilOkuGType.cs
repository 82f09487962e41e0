/*
 * Request for reading one sicil: a query object plus SicilKodu, which starts at 0 until the caller
 * sets it.
 */
using System;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumSicilOkuGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long SicilKodu { get; set; }

        public EMobilBireyKurumSicilOkuGType()
        {
            this.KurumSorguCLib = new EMobilKurumSorguCL();
            this.SicilKodu = 0;
        }
    }
}
