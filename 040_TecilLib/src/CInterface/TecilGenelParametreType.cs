/*
 * Bundles the general tecil parameters for a service call. It carries a TecilGenelParametreCL
 * record, a SbtVergiKalemiCL, three kodu/adi pairs and an IslemSonuc flag with its description.
 */
using Tecil.Lib.CLib;
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;

namespace Tecil.Lib.CInterface
{
    public class TecilGenelParametreType
    {
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public long TecilKodu { get; set; }
        public string TecilAdi { get; set; }
        public long TecilFaiziKodu { get; set; }
        public string TecilFaiziAdi { get; set; }
        public long TecilTefeUfeKodu { get; set; }
        public string TecilTefeUfeAdi { get; set; }        
        public SbtVergiKalemiCL VergiKalemi { get; set; }
        public TecilGenelParametreCL GenelParametre = new TecilGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// GenelParametre and ServisKontrol already have initializers, so the constructor only
        /// swaps in new empty instances. VergiKalemi is created only here, and every string
        /// property stays null until set.
        /// </summary>
        public TecilGenelParametreType()
        {
            GenelParametre = new TecilGenelParametreCL();
            VergiKalemi = new SbtVergiKalemiCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
