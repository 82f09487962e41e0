/*
 * Request for a sicil search. Tipi is an int selector and the other fields are search values:
 * identity number, names, father's name, tax number and title. Strings start as "" and numbers as
 * 0, so an unset value cannot be told from an empty one.
 */
using System;
using BireyKurum.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace BireyKurum.Lib.EMobil.Type
{
    public class EMobilBireyKurumSicilAramaGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }

        public int Tipi { get; set; }
        public long TcKimlikNo { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string Babaadi { get; set; }
        public long VergiNo { get; set; }
        public string Unvan { get; set; }

        public EMobilBireyKurumSicilAramaGType()
        {
            this.KurumSorguCLib = new EMobilKurumSorguCL();
            this.Tipi = 0;
            this.TcKimlikNo = 0;
            this.Adi = "";
            this.Soyadi = "";
            this.Babaadi = "";
            this.VergiNo = 0;
            this.Unvan = "";
        }
    }
}
