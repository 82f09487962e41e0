/*
 * Holds a ServisIstek in the public ServisKontrol field, created at construction.
 */
using BelmeRo.Lib.CIstek;

namespace Ebys.WS.CVt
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
