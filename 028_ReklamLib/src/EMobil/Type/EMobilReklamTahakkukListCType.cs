/*
 * Holds a list of EMobilTahakkukCL beside an EMobilHataCL. Both are created in the constructor, so
 * a new instance has an empty list rather than a null one.
 */
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.EMobil.Lib;
using System;
using System.Collections.Generic;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamTahakkukListCType
    {
        public List<EMobilTahakkukCL> TahakkukListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilReklamTahakkukListCType()
        {
            TahakkukListCLib = new List<EMobilTahakkukCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
