/*
 * Carries an EMobilKurumSorguCL, created at construction, together with BeyanId and BeyanAltSira.
 * Both numbers stay 0 until a caller sets them.
 */
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.EMobil.Lib;
using System;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamBeyanDetayGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long BeyanId { get; set; }
        public long BeyanAltSira { get; set; }
        public EMobilReklamBeyanDetayGType(){
            KurumSorguCLib = new EMobilKurumSorguCL();
            BeyanId = 0;
            BeyanAltSira = 0;
        
        }
    }
}
