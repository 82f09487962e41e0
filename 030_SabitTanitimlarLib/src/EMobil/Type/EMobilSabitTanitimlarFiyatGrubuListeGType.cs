/*
 * Holds an EMobilKurumSorguCL property and BolgeId, which is a public field rather than a property
 * and is set to 0.
 */
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarFiyatGrubuListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long BolgeId = 0;
        public EMobilSabitTanitimlarFiyatGrubuListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            BolgeId = 0;
        }
    }
}
