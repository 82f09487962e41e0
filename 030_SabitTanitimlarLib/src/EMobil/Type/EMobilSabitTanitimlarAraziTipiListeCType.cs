/*
 * Pairs a list of EMobilAraziTipiCL rows with an EMobilHataCL object; both are created in the
 * constructor, so a new instance has an empty list.
 */
using System;
using System.Collections.Generic;
using BelmeRo.Lib.EMobil.Lib;
using SabitTanitimlar.Lib.EMobil.Lib;

namespace SabitTanitimlar.Lib.EMobil.Type
{
    public class EMobilSabitTanitimlarAraziTipiListeCType
    {
        public List<EMobilAraziTipiCL> AraziTipiListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSabitTanitimlarAraziTipiListeCType()
        {
            AraziTipiListCLib = new List<EMobilAraziTipiCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
