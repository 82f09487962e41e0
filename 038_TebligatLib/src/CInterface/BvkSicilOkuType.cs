/*
 * Groups a ServisIstek, a BvkSicilCL record and the ReklamDosyaNo number into one object; the
 * constructor recreates both objects and sets the number back to zero, the same state the field
 * initializers already give.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
namespace Tebligat.Lib.CInterface
{
    public class BvkSicilOkuType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public long ReklamDosyaNo { get; set; } = 0L;
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public BvkSicilOkuType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
            ReklamDosyaNo = 0L;
        }
    }
}
