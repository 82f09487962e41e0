/*
 * Holds data in two classes. EMobilSifreHatirlatGType pairs an EMobilKurumSorguCL instance with
 * two public fields, Kodu and MesajTipi, both starting at 0. EMobilSifreHatirlatCType carries only
 * an EMobilHataCL instance. The constructors create those nested objects, so neither is null on a
 * new instance.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilSifreHatirlatGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public long Kodu = 0;
        public int MesajTipi = 0;

        public EMobilSifreHatirlatGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            Kodu = 0;
            MesajTipi = 0;
        }
    }

    public class EMobilSifreHatirlatCType
    {
        public EMobilHataCL HataCLib { get; set; }
        public EMobilSifreHatirlatCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
