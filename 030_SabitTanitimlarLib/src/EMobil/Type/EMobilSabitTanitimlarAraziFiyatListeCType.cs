/*
 * Pairs a list of EMobilAraziFiyatCL rows with an EMobilHataCL object; the constructor creates
 * both, so neither is null until a caller assigns null.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarAraziFiyatListeCType
    {
        public List<EMobilAraziFiyatCL> AraziFiyatListeCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarAraziFiyatListeCType()
        {
            AraziFiyatListeCLib = new List<EMobilAraziFiyatCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
