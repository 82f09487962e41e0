/*
 * Holds the inputs and results for reading a sicil's debts. ECihazKDBorcOkuGType passes KurumKodu,
 * KurumSifre and SicilKodu as plain fields instead of an EMobilKurumSorguCL. ECihazKDBorcOkuCType
 * returns Borc, Gecikme and Toplam amounts for each category, the Genel totals, the sicil record,
 * a list of EMobilSicilBorcDetayCL rows and error details. Its category amounts match
 * EMobilTahsilatBorcOkuCType, and it adds split date parts plus separate HataKodu and HataAciklama
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;



namespace Tahsilat.Lib.EMobil.Type
{
    public class ECihazKDBorcOkuCType
    {
        public string IslemNo { get; set; }
        /// <summary>
        /// TahsilatTarihi is not set in the constructor, so a new object holds DateTime.MinValue
        /// (0001-01-01). EMobilTahsilatBorcOkuCType starts its date at 1900-01-01 instead.
        /// </summary>
        public DateTime TahsilatTarihi { get; set; }
        /// <summary>
        /// The Yil, Ay and Gun parts are separate ints that this class does not keep in step with
        /// TahsilatTarihi, so whoever fills the object sets both forms.
        /// </summary>
        public int TahsilatTarihiYil { get; set; }
        public int TahsilatTarihiAy { get; set; }
        public int TahsilatTarihiGun { get; set; }
        public decimal EmlakBorc { get; set; }
        public decimal EmlakGecikme { get; set; }
        public decimal EmlakToplam { get; set; }
        public decimal SuBorc { get; set; }
        public decimal SuGecikme { get; set; }
        public decimal SuToplam { get; set; }
        public decimal CtvBorc { get; set; }
        public decimal CtvGecikme { get; set; }
        public decimal CtvToplam { get; set; }
        public decimal ReklamBorc { get; set; }
        public decimal ReklamGecikme { get; set; }
        public decimal ReklamToplam { get; set; }
        public decimal GenThkBorc { get; set; }
        public decimal GenThkGecikme { get; set; }
        public decimal GenThkToplam { get; set; }
        public decimal KiraBorc { get; set; }
        public decimal KiraGecikme { get; set; }
        public decimal KiraToplam { get; set; }
        public decimal AracCalismaRuhsatBorc { get; set; }
        public decimal AracCalismaRuhsatGecikme { get; set; }
        public decimal AracCalismaRuhsatToplam { get; set; }
        /// <summary>
        /// Nothing here computes the Genel or Toplam values from their Borc and Gecikme parts; they
        /// hold whatever the filling code writes.
        /// </summary>
        public decimal GenelBorc { get; set; }
        public decimal GenelGecikme { get; set; }
        public decimal GenelToplam { get; set; }
        /// <summary>
        /// HataKodu and HataAciklama sit beside HataCLib and are set independently of it; they
        /// start at zero and an empty string.
        /// </summary>
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilCLib { get; set; }

        public List<EMobilSicilBorcDetayCL> BorcListCLib { get; set; }

        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }

        public ECihazKDBorcOkuCType()
        {
            SicilCLib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
            BorcListCLib = new List<EMobilSicilBorcDetayCL>();
            IslemNo = "";
            TahsilatTarihiYil = 0;
            TahsilatTarihiAy = 0;
            TahsilatTarihiGun = 0;
            EmlakBorc = 0;
            EmlakGecikme = 0;
            EmlakToplam = 0;
            SuBorc = 0;
            SuGecikme = 0;
            SuToplam = 0;
            CtvBorc = 0;
            CtvGecikme = 0;
            CtvToplam = 0;
            ReklamBorc = 0;
            ReklamGecikme = 0;
            ReklamToplam = 0;
            GenThkBorc = 0;
            GenThkGecikme = 0;
            GenThkToplam = 0;
            KiraBorc = 0;
            KiraGecikme = 0;
            KiraToplam = 0;
            AracCalismaRuhsatBorc = 0;
            AracCalismaRuhsatGecikme = 0;
            AracCalismaRuhsatToplam = 0;
            GenelBorc = 0;
            GenelGecikme = 0;
            GenelToplam = 0;

            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
            HataKodu = 0;
            HataAciklama = "";
        }
    }
    public class ECihazKDBorcOkuGType
    {
        public long KurumKodu { get; set; }
        public string KurumSifre { get; set; }
        public long SicilKodu { get; set; }
        public ECihazKDBorcOkuGType()
        {
            KurumKodu = 0;
            KurumSifre = "";
            SicilKodu = 0;
        }
    }
}
