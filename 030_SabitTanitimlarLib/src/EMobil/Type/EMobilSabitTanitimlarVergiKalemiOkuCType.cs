/*
 * Holds a single EMobilVergiKalemiCL rather than a list, plus an EMobilHataCL object; the
 * constructor creates both, so neither starts null.
 */
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarVergiKalemiOkuCType
    {
        public EMobilVergiKalemiCL VergiKalemiCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarVergiKalemiOkuCType()
        {
            VergiKalemiCLib = new EMobilVergiKalemiCL();
            HataCLib = new EMobilHataCL();
        }
    }
}
