/*
 * Request for a beyan list. It holds a query object, a BolumTipi int and a SicilKodu, all set to
 * new or 0 values in the constructor.
 */
using System;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumBeyanListGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public int BolumTipi { get; set; }
        public long SicilKodu { get; set; }

        public EMobilBireyKurumBeyanListGType()
        {
            this.KurumSorguCLib = new EMobilKurumSorguCL();
            this.BolumTipi = 0;
            this.SicilKodu = 0;
        }
    }
}
