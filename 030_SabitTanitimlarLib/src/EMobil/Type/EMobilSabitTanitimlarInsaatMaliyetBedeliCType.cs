/*
 * Pairs a list of EMobilInsaatMaliyetBedeliCL rows with an EMobilHataCL object; the constructor
 * creates both, so MaliyetBedeliListCLib starts empty instead of null.
 */
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarInsaatMaliyetBedeliCType
    {
        public List<EMobilInsaatMaliyetBedeliCL> MaliyetBedeliListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarInsaatMaliyetBedeliCType()
        {
            MaliyetBedeliListCLib = new List<EMobilInsaatMaliyetBedeliCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
