/*
 * Holds one SbtYapiGrubuCL, a list of them, a LogIslemNo string and a ServisIstek in a single
 * exchange object.
 */
using System.Collections.Generic;
using SabitTanitimlar.Lib.CLib;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CIstek;

namespace SabitTanitimlar.Lib.CInterface
{ 
    public class SbtYapiGrubuType
    {
        /// <remarks/>
        public string LogIslemNo { get; set; }

        /// <remarks/>
        public SbtYapiGrubuCL YapiGrubu = new SbtYapiGrubuCL();

        /// <remarks/>
        public List<SbtYapiGrubuCL> Liste = new List<SbtYapiGrubuCL>();

        /// <remarks/>
        public ServisIstek ServisKontrol = new ServisIstek();

        /// <summary>
        /// LogIslemNo is an auto-property with no initializer, so this constructor is what makes it
        /// "0" instead of null.
        /// </summary>
        public SbtYapiGrubuType()
        {
            LogIslemNo = "0";
            YapiGrubu = new SbtYapiGrubuCL();
            Liste = new List<SbtYapiGrubuCL>();
            ServisKontrol = new ServisIstek();
        }
    }
}
