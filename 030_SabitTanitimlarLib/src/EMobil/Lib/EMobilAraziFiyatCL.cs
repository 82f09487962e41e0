/*
 * Row type of the AraziFiyatListeCLib list in EMobilSabitTanitimlarAraziFiyatListeCType.
 */
namespace SabitTanitimlar.Lib.EMobil.Lib
{
    public class EMobilAraziFiyatCL
    {
        public long Id { get; set; }
        public long Yili { get; set; }
        public long SbtAraziTipiId { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }
        public decimal Fiyat { get; set; }
        /// <summary>
        /// Yili and Fiyat are not assigned here and keep their default of zero.
        /// </summary>
        public EMobilAraziFiyatCL()
        {
            Id = 0;
            SbtAraziTipiId = 0;
            Kodu = 0;
            Adi = "";
        }
    }
}
