/*
 * Response for a tahakkuk list. It holds a list of EMobilTahakkukCL that starts empty and an error
 * object, both created so neither is null.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumTahakkukListCType
    {
        public List<EMobilTahakkukCL> TahakkukListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilBireyKurumTahakkukListCType()
        {
            TahakkukListCLib = new List<EMobilTahakkukCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
