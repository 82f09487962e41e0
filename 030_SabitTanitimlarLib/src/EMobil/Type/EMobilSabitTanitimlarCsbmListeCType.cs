/*
 * Pairs a list of EMobilNumCsbmCL rows with an EMobilHataCL object; the constructor creates both,
 * so rows can be added to CsbmFiyatListCLib at once.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarCsbmListeCType
    {
        public List<EMobilNumCsbmCL> CsbmFiyatListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarCsbmListeCType()
        {
            CsbmFiyatListCLib = new List<EMobilNumCsbmCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
