/*
 * Holds data in two classes. EMobilGizlilikIlkesiGType carries only an EMobilKurumSorguCL
 * instance. EMobilGizlilikIlkesiCType carries an EMobilHataCL instance plus a GizlilikIlkesi byte
 * array. The constructors create the nested objects, but the byte array is not allocated and stays
 * null until assigned.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilGizlilikIlkesiGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public EMobilGizlilikIlkesiGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }

    public class EMobilGizlilikIlkesiCType
    {
        public EMobilHataCL HataCLib { get; set; }
        public byte[] GizlilikIlkesi;


        public EMobilGizlilikIlkesiCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
