/*
 * Pairs a list of EMobiltFiyatGrubuCL rows with an EMobilHataCL object; the constructor creates
 * both, so FiyatGrubuListCLib starts empty instead of null.
 */
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarFiyatGrubuListeCType
    {
        public List<EMobiltFiyatGrubuCL> FiyatGrubuListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarFiyatGrubuListeCType()
        {
            FiyatGrubuListCLib = new List<EMobiltFiyatGrubuCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
