/*
 * Holds data in two classes. EMobilMakbuzDokumGType pairs an EMobilKurumSorguCL instance with
 * MakbuzBaslikId and MesajTip, both starting at 0. EMobilMakbuzDokumCType holds an EMobilHataCL
 * instance, a MakbuzPdf byte array and three strings.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilMakbuzDokumGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public long MakbuzBaslikId { get; set; } = 0;
        public int MesajTip { get; set; } = 0;

        public EMobilMakbuzDokumGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }

    public class EMobilMakbuzDokumCType
    {
        public EMobilHataCL HataCLib { get; set; }

        /// <summary>
        /// Not allocated by the constructor, so it is null until assigned, while the three strings
        /// below start empty.
        /// </summary>
        public byte[] MakbuzPdf;
        public string MakbuzDosyaAdi = "";
        public string EPosta = "";
        public string CepTelefonu = "";

        public EMobilMakbuzDokumCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
