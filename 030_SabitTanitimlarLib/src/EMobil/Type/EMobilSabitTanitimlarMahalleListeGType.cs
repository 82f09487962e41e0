/*
 * Holds only an EMobilKurumSorguCL object, created at construction.
 */
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarMahalleListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public EMobilSabitTanitimlarMahalleListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }
}
