/*
 * Response for reading one sicil. It holds one EMobilSicilCL and one error object, both created in
 * the constructor.
 */
using System;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumSicilOkuCType
    {
        public EMobilSicilCL SicilCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilBireyKurumSicilOkuCType()
        {
            this.SicilCLib = new EMobilSicilCL();
            this.HataCLib = new EMobilHataCL();
        }
    }
}
