using System;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Kira.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// General parameters of the module, with the stamp tax item and the municipality's registry
    /// record they point at.
    /// </summary>
    [Serializable]
    public class KiraGenelParametreType
    {
        public KiraGenelParametreCL GenelParametre = new KiraGenelParametreCL();
        public SbtVergiKalemiCL SbtVergiKalemiCL = new SbtVergiKalemiCL();
        public BvkSicilCL Sicil = new BvkSicilCL();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
