/*
 * A plain holder with an Id, a Grup number and five decimal price slots, DereceFiyati1 to
 * DereceFiyati5, and no logic of its own.
 */
namespace SabitTanitimlar.Lib.CLib
{
    public class SbtGrupDereceFiyatlariTablo
    {

        public long Id { get; set; }

        public int Grup { get; set; }

        public decimal DereceFiyati1 { get; set; }

        public decimal DereceFiyati2 { get; set; }

        public decimal DereceFiyati3 { get; set; }

        public decimal DereceFiyati4 { get; set; }

        public decimal DereceFiyati5 { get; set; }

    }
}
