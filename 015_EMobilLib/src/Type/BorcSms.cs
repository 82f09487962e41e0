/*
 * Holds data in two classes. EMobilBorcSmsGType holds an EMobilKurumSorguCL instance and numeric
 * values. EMobilBorcSmsCType holds an EMobilHataCL instance, a BorcSmsId and a SmsSonuc flag that
 * starts false. Both constructors build their nested object, so it is non-null on any new
 * instance.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilBorcSmsGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public long SicilKodu { get; set; } = 0;
        public long AboneKodu { get; set; } = 0;
        public long BorcSmsId { get; set; } = 0;
        /// <summary>
        /// Stored as a long, so any leading zero in the number is not kept.
        /// </summary>
        public long CepTelefon { get; set; } = 0;
        public int KullaniciSmsKodu { get; set; } = 0;

        public EMobilBorcSmsGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
            BorcSmsId = 0;
            CepTelefon = 0;
            KullaniciSmsKodu = 0;
        }

    }

    public class EMobilBorcSmsCType
    {
        public EMobilHataCL HataCLib { get; set; }
        public long BorcSmsId = 0;
        public bool SmsSonuc = false;

        public EMobilBorcSmsCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
