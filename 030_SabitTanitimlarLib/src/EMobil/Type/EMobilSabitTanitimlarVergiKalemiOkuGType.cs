/*
 * Holds an EMobilKurumSorguCL property and Kodu, a public long field rather than a property,
 * starting at 0.
 */
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarVergiKalemiOkuGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long Kodu = 0;
        public EMobilSabitTanitimlarVergiKalemiOkuGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Kodu = 0;
        }
    }
}
