/*
 * Holds an EMobilKurumSorguCL object, created at construction, and an int Yili starting at 0.
 */
using System;
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarCtvGrupDereceFiyatListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public int Yili { get; set; }
        public EMobilSabitTanitimlarCtvGrupDereceFiyatListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Yili = 0;
        }
    }
}
