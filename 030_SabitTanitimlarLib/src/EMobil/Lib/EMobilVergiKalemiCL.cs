/*
 * Single object held in VergiKalemiCLib of EMobilSabitTanitimlarVergiKalemiOkuCType; Adi starts
 * empty and VergiKalemiVarMi false.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilVergiKalemiCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public bool VergiKalemiVarMi { get; set; }
        public EMobilVergiKalemiCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
            VergiKalemiVarMi = false;
        }
    }
}
