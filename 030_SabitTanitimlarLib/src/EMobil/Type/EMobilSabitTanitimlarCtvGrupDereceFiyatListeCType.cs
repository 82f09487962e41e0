/*
 * Pairs a list of EMobilCtvGrupDereceFiyatCL rows with an EMobilHataCL object; the constructor
 * creates both, so GrupDereceFiyatListeCLib starts as an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType
    {
        public List<EMobilCtvGrupDereceFiyatCL> GrupDereceFiyatListeCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarCtvGrupDereceFiyatListeCType()
        {
            GrupDereceFiyatListeCLib = new List<EMobilCtvGrupDereceFiyatCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
