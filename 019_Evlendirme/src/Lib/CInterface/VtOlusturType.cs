/*
 * Request type for ISrvVeriTabani.VtOlustur holding only a ServisIstek, which the constructor
 * creates a second time after the field initializer.
 */
using BelmeRo.Lib.CIstek;

namespace Evlendirme.Lib.CInterface
{
    public class VtOlusturType
    {
        public VtOlusturType()
        {
            ServisKontrol = new ServisIstek();
        }

        public ServisIstek ServisKontrol = new ServisIstek();
        
    }
}
