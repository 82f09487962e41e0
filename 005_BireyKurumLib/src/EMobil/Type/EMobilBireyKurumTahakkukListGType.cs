/*
 * Request for a tahakkuk list: a query object, a SicilKodu and a BeyanId, with both keys 0 until
 * the caller assigns them.
 */
using System;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumTahakkukListGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long SicilKodu { get; set; }
        public long BeyanId { get; set; }

        public EMobilBireyKurumTahakkukListGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
            BeyanId = 0;
        }
    }
}
