/*
 * Holds one SbtYapiSinifiCL, a list of them, a LogIslemNo string and a ServisIstek in a single
 * exchange object.
 */
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace SabitTanitimlar.Lib.CInterface
{ 
    public class SbtYapiSinifiType
    {
        /// <remarks/>
        public string LogIslemNo { get; set; }

        /// <remarks/>
        public SbtYapiSinifiCL YapiSinifi = new SbtYapiSinifiCL();

        /// <remarks/>
        public List<SbtYapiSinifiCL> Liste = new List<SbtYapiSinifiCL>();

        /// <remarks/>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// LogIslemNo is an auto-property with no initializer, so this constructor is what makes it
        /// "0" instead of null.
        /// </summary>
        public SbtYapiSinifiType()
        {
            LogIslemNo = "0";
            YapiSinifi = new SbtYapiSinifiCL();
            Liste = new List<SbtYapiSinifiCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
