/*
 * Row type of AraziTipiListCLib in EMobilSabitTanitimlarAraziTipiListeCType; its constructor
 * starts Adi as an empty string, not null.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilAraziTipiCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public bool VarMi { get; set; }
        public EMobilAraziTipiCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
            VarMi = false;
        }
    }
}
