/*
 * Holds data in two classes. EMobilSicilBordroListeGType pairs an EMobilKurumSorguCL instance with
 * a KullaniciKodu field starting at 0. EMobilSicilBordroListeCType holds an EMobilHataCL instance,
 * a list of SicilBordroListeCL items and an EMobilSicilCL instance from the
 * BireyKurum.Lib.EMobil.Lib namespace.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilSicilBordroListeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long KullaniciKodu = 0;


        public EMobilSicilBordroListeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            KullaniciKodu = 0;
        }

    }

    public class EMobilSicilBordroListeCType
    {
        public EMobilHataCL HataCLib { get; set; }

        public List<CLib.SicilBordroListeCL> SicilBordroListeCLib { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilCLib { get; set; }

        /// <summary>
        /// All three members are created here, so the list starts empty rather than null and can be
        /// added to directly.
        /// </summary>
        public EMobilSicilBordroListeCType()
        {
            HataCLib = new EMobilHataCL();
            SicilBordroListeCLib = new List<EMobil.Lib.CLib.SicilBordroListeCL>();
            SicilCLib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
        }
    }
}
