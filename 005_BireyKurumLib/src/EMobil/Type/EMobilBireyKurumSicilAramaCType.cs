/*
 * Response for a sicil search: a list of EMobilSicilCL that starts empty and an error object that
 * is never null after construction.
 */
using System.Collections.Generic;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumSicilAramaCType
    {
        public List<EMobilSicilCL> SicilListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilBireyKurumSicilAramaCType()
        {
            SicilListCLib = new List<EMobilSicilCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
