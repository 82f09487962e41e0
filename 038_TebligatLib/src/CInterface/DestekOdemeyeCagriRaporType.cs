/*
 * Has the same shape as DestekOdemeRaporType: a ServisIstek, a RaporFormatType and an UpdateSonuc
 * flag in one serializable object with no logic.
 */
using System;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CInterface;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class DestekOdemeyeCagriRaporType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public RaporFormatType RaporFormatType = new RaporFormatType();
        public bool UpdateSonuc = false;




        /// <summary>
        /// Builds fresh ServisIstek and RaporFormatType objects so no instance shares them, and
        /// starts UpdateSonuc as false.
        /// </summary>
        public DestekOdemeyeCagriRaporType()
        {
            ServisKontrol = new ServisIstek();
            RaporFormatType = new RaporFormatType();
            UpdateSonuc = false;
        }


    }
}
