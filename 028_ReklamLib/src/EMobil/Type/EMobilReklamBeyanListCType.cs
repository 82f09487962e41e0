/*
 * Groups an EMobilSicilCL, a list of EMobilReklamBeyanCL and an EMobilHataCL. The constructor
 * creates all three, so the list starts empty and callers can add to it without a null check.
 */
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.EMobil.Lib;
using Reklam.Lib.EMobil.Lib;
using System;
using System.Collections.Generic;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamBeyanListCType
    {
        public EMobilSicilCL SicilCLib { get; set; }    
        public List<EMobilReklamBeyanCL> BeyanListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilReklamBeyanListCType() {
            SicilCLib = new EMobilSicilCL();
            BeyanListCLib = new List<EMobilReklamBeyanCL>();
            HataCLib = new EMobilHataCL(); 
        }
    }
}
