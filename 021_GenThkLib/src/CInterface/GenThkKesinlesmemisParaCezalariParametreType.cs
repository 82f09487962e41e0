/*
 * Bundles one kesinlesmemis para cezalari parameter object with a ServisIstek in a single
 * container, and both members are non-null on construction.
 */
using BelmeRo.Lib.CIstek;
using GenThk.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    public class GenThkKesinlesmemisParaCezalariParametreType
    {
        public GenThkKesinlesmemisParaCezalariParametreCL GenThkKesinlesmemisParaCezalariParametre = new GenThkKesinlesmemisParaCezalariParametreCL();

        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Re-creates both members after their initializers, so a new instance holds fresh, empty
        /// objects.
        /// </summary>
        public GenThkKesinlesmemisParaCezalariParametreType()
        {
            GenThkKesinlesmemisParaCezalariParametre = new GenThkKesinlesmemisParaCezalariParametreCL();
            ServisKontrol = new ServisIstek();
        }


    }
}
