/*
 * Holds an EMobilKurumSorguCL property; Yili and KullanimTuruId are public fields, not properties,
 * and both start at 0.
 */
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarInsaatMaliyetBedeliGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public int Yili = 0;
        public long KullanimTuruId = 0;
        public EMobilSabitTanitimlarInsaatMaliyetBedeliGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Yili = 0;
            KullanimTuruId = 0;
        }
    }
}
