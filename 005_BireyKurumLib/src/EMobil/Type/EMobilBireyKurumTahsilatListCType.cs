/*
 * Response for a tahsilat list. It holds a list of EMobilTahsilatCL that starts empty and an error
 * object, both created so neither is null.
 */
using System;
using System.Collections.Generic;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumTahsilatListCType
    {
        public List<EMobilTahsilatCL> TahsilatListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilBireyKurumTahsilatListCType()
        {
            TahsilatListCLib = new List<EMobilTahsilatCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
