/*
 * Holds data in two classes. EMobilKullaniciGirisGType holds an EMobilKurumSorguCL instance and a
 * few public fields that start at 0 or empty. EMobilKullaniciGirisCType holds an EMobilHataCL
 * instance and a flat set of public fields in three groups: those prefixed Kullanici, those
 * prefixed Sicil, and a final pair of values. Each constructor creates only its nested object and
 * leaves the fields at their initializers.
 */
using BelmeRo.Lib.EMobil.Lib;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace EMobil.Lib.Type
{
    public class EMobilKullaniciGirisGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public string GirisIp = "";
        public long Kodu = 0;
        public string Sifre = "";
        public int LoginSms = 0;
        public string CepTelefonNo = "";

        public EMobilKullaniciGirisGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
        }

    }

    public class EMobilKullaniciGirisCType
    {
        public EMobilHataCL HataCLib { get; set; }

        public long KullaniciId = 0;
        public int KullaniciTip = 0;
        public long KullaniciKodu = 0;
        public string KullaniciAdi = "";
        public string KullaniciSoyadi = "";
        public string KullaniciAnaAdi = "";
        public string KullaniciBabaAdi = "";
        public string KullaniciEposta = "";
        public string KullaniciDogumYeri = "";
        public string KullaniciTelefon = "";
        /// <summary>
        /// This is the only field in the class that is nullable and has no initializer, so it is
        /// null until set. The other fields start at 0, false or empty.
        /// </summary>
        public DateTime? KullaniciDogumTarihi;

        public long SicilId = 0;
        public long SicilKodu = 0;
        public string SicilAdi = "";
        public string SicilSoyadi = "";
        public string SicilAdres = "";

        public string KullaniciVergiDairesi = "";
        public long SicilTCKimlikNo = 0;
        /// <summary>
        /// Held as a string, while SicilTCKimlikNo above is a long.
        /// </summary>
        public string SicilVergiNo = "";

        public bool PersonelMi = false;
        public string EDevletDurumu = "";


        public EMobilKullaniciGirisCType()
        {
            HataCLib = new EMobilHataCL();
        }
    }
}
