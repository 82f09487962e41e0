using System;
using System.Data;
using GenThk.Lib.CLib;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    /// <summary>
    /// Holds the general mobile parameters and the service check.
    /// </summary>
    [Serializable]  // Transfer de DataSet taşınamıyor o yüzden Codec e ihtiyaç yok [Serializable] ile de geçiçiyor
    public class GenThkMobilParametreType
    {
        // transfer sınıfı dışında açıklıktan ulaşılacak
        public CLib.MobilTahsilatM01ParametreCL GenelParametre = new MobilTahsilatM01ParametreCL();

        // modülün doğru olup olmadığını kuracak
        public ServisIstek ServisKontrol = new ServisIstek();


        /// <summary>
        /// Constructor
        /// </summary>
        public GenThkMobilParametreType()
        {
            // Repeats the field initializers, so a new instance always has non-null members.
            GenelParametre = new MobilTahsilatM01ParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
