/*
 * Holds data in two classes. EMobilMenuBilgisiGType carries only an EMobilKurumSorguCL instance.
 * EMobilMenuBilgisiCType carries a list of EMobMenuCL items, a KullaniciKaydiOlacakmi flag, a byte
 * array and an EMobilHataCL instance.
 */
using BelmeRo.Lib.EMobil.Lib;
using EMobil.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilMenuBilgisiGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public EMobilMenuBilgisiGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }

    }

    public class EMobilMenuBilgisiCType
    {
        public List<EMobMenuCL> MenuListCLib { get; set; }

        public bool KullaniciKaydiOlacakmi { get; set; }
        public byte[] AnaMenuMesaji { get; set; }

        public EMobilHataCL HataCLib { get; set; }

        /// <summary>
        /// The list and the EMobilHataCL instance are created here, so callers can add to the list
        /// at once. AnaMenuMesaji is not created and stays null until set.
        /// </summary>
        public EMobilMenuBilgisiCType()
        {
            KullaniciKaydiOlacakmi = false;
            MenuListCLib = new List<EMobMenuCL>();
            HataCLib = new EMobilHataCL();
        }
    }
}
