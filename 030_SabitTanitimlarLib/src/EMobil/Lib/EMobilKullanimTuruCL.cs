/*
 * Row type of KullanimTuruListCLib in EMobilSabitTanitimlarKullanimTuruListeCType; the constructor
 * starts Adi empty and VarMi false.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilKullanimTuruCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public bool VarMi { get; set; }
        public EMobilKullanimTuruCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
            VarMi = false;

        }
    }
}
