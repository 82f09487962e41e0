/*
 * Holds only a ServisKontrol request object, which the initializer creates first and the
 * constructor creates again.
 */
using BelmeRo.Lib.CIstek;
using GenThk.Lib.CLib;


namespace GenThk.Lib.CInterface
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
