/*
 * Holds subscriber and sicil identifiers, all defaulting to 0. AboneVarMi reports whether a record
 * was found and starts false, so an unfilled instance reads as not found.
 */
namespace BireyKurum.Lib.EMobil.Lib
{
    public class EMobilAboneCL
    {
        public long AboneId { get; set; } = 0;
        public long AboneKodu { get; set; } = 0;
        public long SicilId { get; set; } = 0;
        public long SicilKodu { get; set; } = 0;
        public bool AboneVarMi { get; set; } = false;

        public EMobilAboneCL()
        {
            this.AboneVarMi = false;
        }
    }
}
