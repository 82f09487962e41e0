/*
 * Holds an EMobilKurumSorguCL object and three values, an int Yili, a long FiyatGrubuId and an int
 * BeyanTipi, all starting at 0.
 */
using BelmeRo.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public int Yili { get; set; }
        public long FiyatGrubuId { get; set; }
        public int BeyanTipi { get; set; }
        public EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Yili = 0;
            FiyatGrubuId = 0;
            BeyanTipi = 0;
        }
    }
}
