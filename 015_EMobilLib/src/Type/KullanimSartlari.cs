/*
 * Holds data in two classes. EMobilKullanimSartlariGType carries only an EMobilKurumSorguCL
 * instance. EMobilKullanimSartlariCType carries an EMobilHataCL instance plus a KullanimSartlari
 * byte array. The constructors create the nested objects, but the byte array is not allocated and
 * stays null until assigned.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilKullanimSartlariGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public EMobilKullanimSartlariGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }

    public class EMobilKullanimSartlariCType
    {
        public EMobilHataCL HataCLib { get; set; }
        public byte[] KullanimSartlari;


        public EMobilKullanimSartlariCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
