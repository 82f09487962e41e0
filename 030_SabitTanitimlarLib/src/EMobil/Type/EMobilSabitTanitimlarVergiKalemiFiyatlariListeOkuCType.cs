/*
 * Pairs a list of EMobilVergiKalemiFiyatlariCL rows with an EMobilHataCL object; the constructor
 * creates both, so VergiKalemiFiyatlariListeCLib starts as an empty list rather than null.
 */
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType
    {
        public List<EMobilVergiKalemiFiyatlariCL> VergiKalemiFiyatlariListeCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarVergiKalemiFiyatlariListeOkuCType()
        {
            VergiKalemiFiyatlariListeCLib = new List<EMobilVergiKalemiFiyatlariCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
