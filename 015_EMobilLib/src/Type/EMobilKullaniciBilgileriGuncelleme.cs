/*
 * Holds data in two classes. EMobilKullaniciBilgileriGüncellemeGType holds an EMobilKurumSorguCL
 * instance and a set of string, numeric and date values. EMobilKullaniciBilgileriGüncellemeCType
 * holds only an EMobilHataCL instance. Each constructor creates its nested object, and every
 * string property starts as an empty string rather than null.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilKullaniciBilgileriGüncellemeGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public string KullaniciAdi { get; set; } = "";
        public string KullaniciSoyadi { get; set; } = "";
        public string KullaniciTelefon { get; set; } = "";
        public string KullaniciEposta { get; set; } = "";
        public string KullaniciDogumYeri { get; set; } = "";
        /// <summary>
        /// Left null unless set, unlike the string properties, which start empty.
        /// </summary>
        public DateTime? KullaniciDogumTarihi { get; set; }
        public string KullaniciAnaAdi { get; set; } = "";
        public string KullaniciBabaAdi { get; set; } = "";
        public long KullaniciKodu { get; set; } = 0;
        public string KullaniciVergiDairesi  { get; set; } = "";

        public EMobilKullaniciBilgileriGüncellemeGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }
    }

    public class EMobilKullaniciBilgileriGüncellemeCType
    {
        public EMobilHataCL HataCLib { get; set; }

        public EMobilKullaniciBilgileriGüncellemeCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
