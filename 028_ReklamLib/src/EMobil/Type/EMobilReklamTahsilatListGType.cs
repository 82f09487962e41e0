/*
 * Carries a new EMobilKurumSorguCL with BeyanId and BeyanAltSira, both 0 until set. It matches
 * EMobilReklamTahakkukListGType field for field.
 */
using BelmeRo.Lib.EMobil.Lib;
using BireyKurum.Lib.EMobil.Lib;
using System;

namespace Reklam.Lib.EMobil.Type
{
    public class EMobilReklamTahsilatListGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long BeyanId { get; set; }
        public long BeyanAltSira { get; set; }

        public EMobilReklamTahsilatListGType() {
            KurumSorguCLib = new EMobilKurumSorguCL();
            BeyanId = 0;
            BeyanAltSira = 0;
        }
    }
}
