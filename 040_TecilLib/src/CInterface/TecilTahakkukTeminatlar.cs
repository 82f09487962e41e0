/*
 * Plain holder with three settable properties, one of them the decimal Tutar.
 */
namespace Tecil.Lib.CInterface
{
    public class TecilTahakkukTeminatlar
    {
        public string TurOzellik { get; set; }
        public decimal Tutar { get; set; }
        public string BulunduguYer { get; set; }
    }
}
