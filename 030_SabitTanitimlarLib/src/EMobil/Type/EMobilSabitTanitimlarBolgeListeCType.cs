/*
 * Pairs a list of EMobilBolgeCL rows with an EMobilHataCL object, both created by the constructor
 * so a new instance starts with an empty list.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarBolgeListeCType
    {
        public List<EMobilBolgeCL> BolgeListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarBolgeListeCType()
        {
            BolgeListCLib = new List<EMobilBolgeCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
