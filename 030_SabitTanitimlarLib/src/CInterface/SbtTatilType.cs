/*
 * Carries _Id, Yili and LogIslemNo with one SbtTatilCL, a list of them and a ServisIstek in public
 * fields.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;

namespace SabitTanitimlar.Lib.CInterface
{
    public class SbtTatilType
    {
        /// <summary>
        /// The constructor does not assign _Id, so it stays at 0 from its initializer.
        /// </summary>
        public long _Id = 0;
        public int Yili = 0;
        public string LogIslemNo = "";
        public SbtTatilCL Tatil = new SbtTatilCL();
        public List<SbtTatilCL> Liste = new List<SbtTatilCL>();

        public ServisIstek ServisKontrol = new ServisIstek();

        public SbtTatilType()
        {
            // Sets LogIslemNo to "0", replacing the "" initializer.
            LogIslemNo = "0";
            Yili = 0;
            Tatil = new SbtTatilCL();
            Liste = new List<SbtTatilCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
