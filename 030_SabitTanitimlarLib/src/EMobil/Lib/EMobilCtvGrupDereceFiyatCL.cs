/*
 * Row type of GrupDereceFiyatListeCLib in EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType. It
 * holds a year, an int group and five separate decimal price properties numbered 1 to 5 rather
 * than a collection, all starting at zero.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilCtvGrupDereceFiyatCL
    {
        public long Yili { get; set; }
        public int Grup { get; set; }
        public decimal DereceFiyati1 { get; set; }
        public decimal DereceFiyati2 { get; set; }
        public decimal DereceFiyati3 { get; set; }
        public decimal DereceFiyati4 { get; set; }
        public decimal DereceFiyati5 { get; set; }
        public EMobilCtvGrupDereceFiyatCL()
        {
            Yili = 0;
            Grup = 0;
            DereceFiyati1 = 0m;
            DereceFiyati2 = 0m;
            DereceFiyati3 = 0m;
            DereceFiyati4 = 0m;
            DereceFiyati5 = 0m;
        }
    }
}
