/*
 * Holds an EMobilKurumSorguCL instance together with numeric and string values. The constructor
 * creates that nested object and sets every other property to 0 or an empty string, the same
 * values the property initializers already give.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilYapilandirmaGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public long SicilKodu { get; set; } = 0;
        public long TcKimlikNo { get; set; } = 0;
        public long VergiNo { get; set; } = 0;
        /// <summary>
        /// Kept as a string here, while EMobilBorcSmsGType stores CepTelefon as a long, so values
        /// passed between the two need converting.
        /// </summary>
        public string CepTelefon { get; set; } = "";
        public int TaksitSayisi { get; set; } = 0;
        public int Iptal { get; set; } = 0;
        public int BolumTipi { get; set; } = 0;
        public string Aciklama { get; set; } = "";
        public int SmsKodu { get; set; } = 0;

        public EMobilYapilandirmaGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
            TcKimlikNo = 0;
            SmsKodu = 0;
            VergiNo = 0;
            CepTelefon = "";
            TaksitSayisi = 0;
            Iptal = 0;
            Aciklama = "";
            BolumTipi = 0;
        }

    }

}
