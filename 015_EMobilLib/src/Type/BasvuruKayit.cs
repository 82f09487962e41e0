/*
 * Holds data in two classes with no behaviour of their own. EMobilBasvuruKayitGType carries an
 * EMobilKurumSorguCL instance plus string, numeric and date values, and EMobilBasvuruKayitCType
 * carries an EMobilHataCL instance plus a numeric BasvuruId. Each constructor creates its nested
 * object, so a newly built instance does not expose a null one.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Net.Sockets;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilBasvuruKayitGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public string Adi { get; set; } = "";
        public string Soyadi { get; set; } = "";
        public long Kodu { get; set; } = 0;
        /// <summary>
        /// Nullable, so an unset value stays null instead of defaulting to DateTime.MinValue.
        /// </summary>
        public DateTime? DogumTarihi { get; set; }
        public string AnaAdi { get; set; } = "";
        public string BabaAdi { get; set; } = "";
        public string EpostaAdres { get; set; } = "";
        public string Telefonu { get; set; } = "";
        public string DogumYeri { get; set; } = "";
        public int Tip { get; set; } = 0;
        public string VergiDairesi { get; set; } = "";
        public string Sifre { get; set; } = "";

        public EMobilBasvuruKayitGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }

    }

    public class EMobilBasvuruKayitCType
    {
        public EMobilHataCL HataCLib { get; set; }

        public long BasvuruId = 0;

        public EMobilBasvuruKayitCType()
        {
            HataCLib = new EMobilHataCL();
            BasvuruId = 0;
        }
    }
}
