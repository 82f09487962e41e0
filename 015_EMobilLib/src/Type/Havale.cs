/*
 * Holds data in two classes. EMobilHavaleBilgisiGType carries only an EMobilKurumSorguCL instance.
 * EMobilHavaleBilgisiCType carries an EMobilHataCL instance plus a HavaleBilgisi byte array. The
 * constructors create the nested objects, but the byte array is not allocated and stays null until
 * assigned.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilHavaleBilgisiGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public EMobilHavaleBilgisiGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }

    public class EMobilHavaleBilgisiCType
    {
        public EMobilHataCL HataCLib { get; set; }
        public byte[] HavaleBilgisi;


        public EMobilHavaleBilgisiCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
