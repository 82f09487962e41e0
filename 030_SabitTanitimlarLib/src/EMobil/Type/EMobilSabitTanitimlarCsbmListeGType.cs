/*
 * Holds an EMobilKurumSorguCL object plus long Yili and NumMahalleId values; new long() in the
 * constructor is simply 0.
 */
using System;
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarCsbmListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long Yili { get; set; }
        public long NumMahalleId { get; set; }
        public EMobilSabitTanitimlarCsbmListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Yili = new long();
            NumMahalleId = new long();
        }
    }
}
