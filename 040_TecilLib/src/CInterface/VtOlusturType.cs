/*
 * Request holder for the VtOlustur call that carries only a ServisIstek. The constructor replaces
 * the instance its initializer already created with another new one.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;
using Kent.Common;
using SabitTanitimlar.Lib.CLib;
using BireyKurum.Lib.CLib;
using Tecil.Lib.CLib;

namespace Tecil.Lib.CInterface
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
