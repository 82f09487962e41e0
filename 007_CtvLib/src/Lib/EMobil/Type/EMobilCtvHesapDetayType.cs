#if egovsifresiz
#else
using BelmeRo.Lib.EMobil.Lib;
using Ctv.Lib.Lib.EMobil.Lib;

namespace Ctv.Lib.Lib.EMobil.Type
{
    public class EMobilCtvHesapDetayGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long BeyanId { get; set; }

        public EMobilCtvHesapDetayGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            BeyanId = 0;
        }
    }
    public class EMobilCtvHesapDetayCType
    {
        public EMobilCtvHesapDetayCL CtvHesapDetayCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilCtvHesapDetayCType()
        {
            CtvHesapDetayCLib = new EMobilCtvHesapDetayCL();
            HataCLib = new EMobilHataCL();
        }
    }
}
#endif
