/*
 * Holds only an EMobilKurumSorguCL object, created at construction so it is not null.
 */
using System;
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarBolgeListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }  
        public EMobilSabitTanitimlarBolgeListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }
}
