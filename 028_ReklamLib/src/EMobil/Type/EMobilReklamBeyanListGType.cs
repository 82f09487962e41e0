/*
 * Pairs a new EMobilKurumSorguCL with a SicilKodu that stays 0 until a caller sets it.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamBeyanListGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long SicilKodu { get; set; }
        public EMobilReklamBeyanListGType() {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
        }
    }
}
