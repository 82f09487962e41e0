/*
 * Holds a list of EMobilTahsilatCL beside an EMobilHataCL. The constructor creates both, so a new
 * instance has an empty list and a non-null EMobilHataCL.
 */
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.EMobil.Lib;
using System;
using System.Collections.Generic;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamTahsilatListCType
    {
        public List<EMobilTahsilatCL> TahsilatListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilReklamTahsilatListCType() {
            TahsilatListCLib = new List<EMobilTahsilatCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
