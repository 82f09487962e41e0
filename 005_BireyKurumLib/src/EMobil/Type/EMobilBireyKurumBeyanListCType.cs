/*
 * Returns a sicil with its list of beyan rows and an EMobilHataCL. The constructor creates all
 * three, so a consumer finds none of them null even when nothing was found.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumBeyanListCType
    {
        public EMobilSicilCL SicilCLib { get; set; }
        public List<EMobilBeyanCL> BeyanListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilBireyKurumBeyanListCType()
        {
            SicilCLib = new EMobilSicilCL();
            BeyanListCLib = new List<EMobilBeyanCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
