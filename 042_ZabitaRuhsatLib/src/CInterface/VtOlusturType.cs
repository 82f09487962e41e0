/*
 * Argument of ISrvVeriTabani.VtOlustur; it carries only a ServisIstek, which starts as a new
 * instance.
 */
namespace ZabitaRuhsat.Lib.CInterface
{
    public class VtOlusturType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public VtOlusturType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
