/*
 * Carries only a ServisIstek, which the constructor creates anew, for a service request with no
 * other parameters.
 */
using BelmeRo.Lib.CIstek;

namespace BireyKurum.Lib.CInterface
{
    public class VtOlusturType
    {
        public ServisIstek ServisKontrol = new ServisIstek();

        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }
    }
}
