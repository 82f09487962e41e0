/*
 * Defines two holder classes: EMobilKiraHesapDetayGType pairs an EMobilKurumSorguCL with a
 * BeyanId, and EMobilKiraHesapDetayCType pairs an EMobilKiraHesapDetayCL with an EMobilHataCL.
 * Both constructors create their member objects, so fresh instances have no null members, and
 * BeyanId starts at 0.
 */
using System;

namespace Kira.Lib.Lib.EMobil.Type
{
    public class EMobilKiraHesapDetayGType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long BeyanId { get; set; }

        public EMobilKiraHesapDetayGType()
        {
            KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL();
            BeyanId = 0;
        }
    }

    public class EMobilKiraHesapDetayCType
    {
        public Kira.Lib.Lib.EMobil.Lib.EMobilKiraHesapDetayCL KiraHesapDetayCLib { get; set; }
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }

        public EMobilKiraHesapDetayCType()
        {
            KiraHesapDetayCLib = new Kira.Lib.Lib.EMobil.Lib.EMobilKiraHesapDetayCL();
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
        }
    }
}
