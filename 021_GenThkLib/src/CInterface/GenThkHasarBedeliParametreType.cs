/*
 * Pairs one GenThkHasarBedeliParametreCL with a ServisIstek, so that hasar bedeli parameters move
 * as one object.
 */
using BelmeRo.Lib.CIstek;
using GenThk.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    public class GenThkHasarBedeliParametreType
    {
        public GenThkHasarBedeliParametreCL HasarBedeliParametre = new GenThkHasarBedeliParametreCL();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Both members are already created by their initializers, and this constructor creates
        /// them again.
        /// </summary>
        public GenThkHasarBedeliParametreType()
        {
            HasarBedeliParametre = new GenThkHasarBedeliParametreCL();
            ServisKontrol = new ServisIstek();
        }


    }
}
