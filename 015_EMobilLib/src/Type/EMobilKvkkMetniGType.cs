/*
 * Wraps one EMobilKurumSorguCL, created in the constructor so KurumSorguCLib is not null on a new
 * instance.
 */
using System;

namespace EMobil.Lib.Type
{
    public class EMobilKvkkMetniGType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public EMobilKvkkMetniGType()
        {
            KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL();
        }
    }
}
