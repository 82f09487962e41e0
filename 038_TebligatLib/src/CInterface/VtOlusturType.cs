/*
 * Carries only a ServisIstek: the field initializer and the constructor each create one, and the
 * constructor's replaces the first.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;

namespace Tebligat.Lib.CInterface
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
