/*
 * Holds data in two classes. EMobilSicilBordroDokumGType pairs an EMobilKurumSorguCL instance with
 * PersonelTipi and BordroId, which start at 0. EMobilSicilBordroDokumCType holds an EMobilHataCL
 * instance plus a byte array and a file name string.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilSicilBordroDokumGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public int PersonelTipi { get; set; } = 0;
        public long BordroId { get; set; } = 0;

        public EMobilSicilBordroDokumGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            PersonelTipi = 0;
            BordroId = 0;
        }
    }

    public class EMobilSicilBordroDokumCType
    {
        public EMobilHataCL HataCLib { get; set; }

        public byte[] BordroZarfPdf;
        /// <summary>
        /// Neither this nor BordroZarfPdf has an initializer, so both are null until assigned.
        /// </summary>
        public string BordroZarfDosyaAdi;

        public EMobilSicilBordroDokumCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
