/*
 * Holds a ServisIstek in the public ServisKontrol field, set on construction.
 */
using BelmeRo.Lib.CIstek;

namespace TakbisV1.WS.CVt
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
