/*
 * Row type of BolgeListCLib in EMobilSabitTanitimlarBolgeListeCType; its constructor starts Adi as
 * an empty string and BolgelVarMi as false.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilBolgeCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public bool BolgelVarMi { get; set; }
        public EMobilBolgeCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
            BolgelVarMi = false;
        }
    }
}
