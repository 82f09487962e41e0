/*
 * Bundles a ServisIstek, a RaporFormatType and an UpdateSonuc flag into one serializable object
 * with no logic.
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
    public class DestekOdemeRaporType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public RaporFormatType RaporFormatType = new RaporFormatType();
        public bool UpdateSonuc = false;




        /// <summary>
        /// Replaces both objects created by the initializers with new ones and sets UpdateSonuc to
        /// false.
        /// </summary>
        public DestekOdemeRaporType()
        {
            ServisKontrol = new ServisIstek();
            RaporFormatType = new RaporFormatType();
            UpdateSonuc = false;
        }


    }
}
