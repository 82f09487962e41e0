/*
 * A serializable holder that pairs one BvkSicilCL with a ServisIstek and a ReklamDosyaNo number,
 * the same shape as OdemeSicilType.
 */
using System;

using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;
using Numarataj.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class OdemeyeCagriSicilType
    {
        public Int64 ReklamDosyaNo { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkSicilCL Sicil = new BvkSicilCL();




        /// <summary>
        /// Creates new ServisIstek and BvkSicilCL objects in place of the initializer ones and
        /// starts ReklamDosyaNo at zero.
        /// </summary>
        public OdemeyeCagriSicilType()
        {
            ServisKontrol = new ServisIstek();
            Sicil = new BvkSicilCL();
            ReklamDosyaNo = 0;
        }
    }
}
