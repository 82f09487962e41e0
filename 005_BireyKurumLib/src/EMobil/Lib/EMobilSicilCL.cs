/*
 * Holds one sicil's identity and contact details for mobile output. After construction, every
 * string field is "", DogumTarihi is null, the numeric identifiers are 0 and SicilVarMi is false.
 * SicilVarMi tells a real result apart from this default object.
 */
using System;

namespace BireyKurum.Lib.EMobil.Lib
{
    public class EMobilSicilCL
    {
        public long Id { get; set; }
        public long SicilKodu { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string Unvan { get; set; }
        public string AnneAdi { get; set; }
        public string BabaAdi { get; set; }
        public string DogumYeri { get; set; }
        public string CepTelefonu { get; set; }
        public Nullable<DateTime> DogumTarihi { get; set; } //Nullable
        /// <summary>
        /// TcKimlikNo and VergiNosu are longs, so any leading zeros are not kept, and 0 is their
        /// unset value.
        /// </summary>
        public long TcKimlikNo { get; set; }
        public long VergiNosu { get; set; }
        public string Adres { get; set; }
        public bool SicilVarMi { get; set; }

        public EMobilSicilCL()
        {
            Id = 0;
            this.SicilKodu = 0;
            this.Adi = "";
            this.Soyadi = "";
            this.Unvan = "";
            this.AnneAdi = "";
            this.BabaAdi = "";
            this.DogumYeri = "";
            this.CepTelefonu = "";
            this.DogumTarihi = null;
            this.TcKimlikNo = 0;
            this.VergiNosu = 0;
            this.Adres = "";
            this.SicilVarMi = false;
        }
    }
}
