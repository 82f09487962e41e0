/*
 * Holds an EMobilKurumSorguCL object, created at construction, together with an int Yili that
 * starts at 0.
 */
using System;
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarAraziFiyatListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public int Yili { get; set; }
        public EMobilSabitTanitimlarAraziFiyatListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Yili = 0;
        }
    }
}
