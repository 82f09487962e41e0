/*
 * Holds a short TemaId and an EBYSYetkisi flag, defaulting to 0 and false.
 */
namespace BelmeRo.Lib.CLib
{
    public class KullaniciDigerBilgileriCL
    {
        public short TemaId { get; set; }
        public bool EBYSYetkisi { get; set; }
    }
}
