/*
 * Pairs a list of EMobilKullanimTuruCL rows with an EMobilHataCL object; the constructor creates
 * both, so KullanimTuruListCLib starts empty instead of null.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarKullanimTuruListeCType
    {
        public List<EMobilKullanimTuruCL> KullanimTuruListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarKullanimTuruListeCType()
        {
            KullanimTuruListCLib = new List<EMobilKullanimTuruCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
