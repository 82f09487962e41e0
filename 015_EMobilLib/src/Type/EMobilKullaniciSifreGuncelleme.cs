/*
 * Holds data in two classes. EMobilKullaniciSifreGüncellemeGType pairs an EMobilKurumSorguCL
 * instance with a KullaniciId that starts at 0 and a KullaniciSifre that starts empty.
 * EMobilKullaniciSifreGüncellemeCType carries only an EMobilHataCL instance. Both constructors
 * create their nested object.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilKullaniciSifreGüncellemeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        
        public long KullaniciId { get; set; } = 0;
        public string KullaniciSifre { get; set; } = "";


        public EMobilKullaniciSifreGüncellemeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }

    public class EMobilKullaniciSifreGüncellemeCType
    {
        public EMobilHataCL HataCLib { get; set; }

        public EMobilKullaniciSifreGüncellemeCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
