/*
 * Row type of CsbmFiyatListCLib in EMobilSabitTanitimlarCsbmListeCType, pairing NumMahalleId with
 * a code, name, year and decimal Fiyat.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilNumCsbmCL
    {
        public long Id { get; set; }
        public long Yili { get; set; }
        public long NumMahalleId { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public decimal Fiyat { get; set; }
        public bool VarMi { get; set; }
        /// <summary>
        /// Yili and Fiyat are left at their default of zero.
        /// </summary>
        public EMobilNumCsbmCL()
        {
            Id = 0;
            NumMahalleId = 0;
            Kodu = 0;
            Adi = "";
            VarMi = false;
        }
    }
}
