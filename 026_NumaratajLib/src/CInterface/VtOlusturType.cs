/*
 * Holds only a ServisIstek; unlike the other types here, it is not marked [Serializable].
 */
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

namespace Numarataj.Lib.CInterface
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
