/*
 * Pairs an EMobilReklamBeyanDetayCL with an EMobilHataCL. Both are created in the constructor, so
 * neither is null on a new instance.
 */
using BelmeRo.Lib.EMobil.Lib;
using Reklam.Lib.EMobil.Lib;
using System;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamBeyanDetayCType
    {
        public EMobilReklamBeyanDetayCL BeyanDetayCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }
        public EMobilReklamBeyanDetayCType() {
            BeyanDetayCLib = new EMobilReklamBeyanDetayCL();
            HataCLib = new EMobilHataCL();
        }
    }
}
