/*
 * Pairs a list of EMobilNumMahalleCL rows with an EMobilHataCL object, both created by the
 * constructor so MahalleListCLib starts empty.
 */
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarMahalleListeCType
    {
        public List<EMobilNumMahalleCL> MahalleListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarMahalleListeCType()
        {
            MahalleListCLib = new List<EMobilNumMahalleCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
