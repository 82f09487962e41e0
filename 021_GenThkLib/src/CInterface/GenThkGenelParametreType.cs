/*
 * Wraps one GenThkGenelParametreCL and one SbtVergiKalemiCL with a ServisIstek, so that general
 * parameters can be passed as a single object.
 */
using GenThk.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    public class GenThkGenelParametreType
    {
        public GenThkGenelParametreCL GenelParametre = new GenThkGenelParametreCL();
        public SbtVergiKalemiCL SbtVergiKalemiCL = new SbtVergiKalemiCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Replaces GenelParametre and ServisKontrol with new instances after their initializers,
        /// and leaves SbtVergiKalemiCL as initialized.
        /// </summary>
        public GenThkGenelParametreType()
        {
            GenelParametre = new GenThkGenelParametreCL();
            ServisKontrol = new ServisIstek();
        }


    }
}
