/*
 * Defines the Tahsilat Borc Oku exchange. The GType carries SicilKodu, AboneKodu, TCKimlikNo,
 * VergiNo and BorcOdemeEkranKodu, all starting at zero, under an EMobilKurumSorguCL. The CType
 * returns an IslemNo, a date, Borc, Gecikme and Toplam amounts per category and overall, the sicil
 * record, a list of EMobilSicilBorcDetayCL rows and an error holder. It matches
 * ECihazKDBorcOkuCType in its amounts but has no split date parts or separate error code fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilTahsilatBorcOkuGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public long SicilKodu { get; set; }
        public long AboneKodu { get; set; }
        /// <summary>
        /// BorcOdemeEkranKodu starts at zero; what each code selects is not decided in this class.
        /// </summary>
        public int BorcOdemeEkranKodu { get; set; }
        public long TCKimlikNo { get; set; }
        public long VergiNo { get; set; }


        public EMobilTahsilatBorcOkuGType()
        {
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
            AboneKodu = 0;
            BorcOdemeEkranKodu = 0;
            TCKimlikNo = 0;
            VergiNo = 0;
        }
    }
    public class EMobilTahsilatBorcOkuCType
    {
        public string IslemNo { get; set; }
        /// <summary>
        /// TahsilatTarihi cannot be null, so the constructor puts 1900-01-01 in it. A result read
        /// before it is filled shows that date rather than DateTime.MinValue.
        /// </summary>
        public DateTime TahsilatTarihi { get; set; }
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
        /// The Genel fields are plain values, and this class does not add the category amounts into
        /// them. Any agreement between GenelToplam and the categories depends on the code that
        /// fills the object.
        /// </summary>
        public decimal GenelBorc { get; set; }
        public decimal GenelGecikme { get; set; }
        public decimal GenelToplam { get; set; }
        public BireyKurum.Lib.EMobil.Lib.EMobilSicilCL SicilCLib { get; set; }
        /// <summary>
        /// BorcListCLib starts as an empty list, so a sicil with no debts can come back as a
        /// complete object with no rows.
        /// </summary>
        public List<EMobilSicilBorcDetayCL> BorcListCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }


        public EMobilTahsilatBorcOkuCType()
        {
            SicilCLib = new BireyKurum.Lib.EMobil.Lib.EMobilSicilCL();
            BorcListCLib = new List<EMobilSicilBorcDetayCL>();
            HataCLib = new EMobilHataCL();

            IslemNo = "";
            TahsilatTarihi = new DateTime(1900, 1, 1);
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

        }
    }
}
