/*
 * Defines the Tahsilat Yap exchange. The GType carries the sorgu, the SicilKodu, a list of chosen
 * EMobilSicilBorcSecilenCL debts, identifiers, payment type, date, amount and EBelediye fields.
 * The CType returns the Makbuz id, year, number and total with the OdemeTutari, the EBelediye
 * reference and detail text, and an error holder.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Tahsilat.Lib.EMobil.Lib;
using BelmeRo.Lib.EMobil.Lib;

namespace Tahsilat.Lib.EMobil.Type
{
    public class EMobilTahsilatYapGType
    {
        public EMobilKurumSorguCL KurumSorguCLib { get; set; }
        public List<EMobilSicilBorcSecilenCL> BorcSecilenListCLib { get; set; }
        public long SicilKodu { get; set; }
        public string IslemNo { get; set; }
        public string TahsilatReferansNo { get; set; }
        public int TahsilatOdemeTipi { get; set; }
        public DateTime TahsilatTarihi { get; set; }
        /// <summary>
        /// These EBelediye defaults come from property initializers, which run before the
        /// constructor body. The constructor sets the first two again to the same values, while the
        /// two strings rely only on the initializers to start empty.
        /// </summary>
        public bool EBelediyeTahsilatVarMi { get; set; } = false;
        public int EBelediyeIslemTuru { get; set; } = 0;
        public string EBelediyeReferansNo { get; set; } = "";
        public string EBelediyeBankaKartNo { get; set; } = "";
        public decimal OdemeTutari { get; set; }


        public EMobilTahsilatYapGType()
        {
            BorcSecilenListCLib = new List<EMobilSicilBorcSecilenCL>();
            KurumSorguCLib = new EMobilKurumSorguCL();
            SicilKodu = 0;
            IslemNo = "";
            TahsilatReferansNo = "";
            // TahsilatOdemeTipi is not set and starts at zero. TahsilatTarihi starts at 1900-01-01
            // because DateTime cannot be null.
            TahsilatTarihi = new DateTime(1900, 1, 1);
            EBelediyeTahsilatVarMi = false;
            EBelediyeIslemTuru = 0;
            OdemeTutari = 0;
        }
    }

    public class EMobilTahsilatYapCType
    {
        public long MakbuzId { get; set; }
        public int MakbuzYili { get; set; }
        public long MakbuzNo { get; set; }
        public decimal MakbuzToplami { get; set; }

        public decimal OdemeTutari { get; set; }

        /// <summary>
        /// These two strings start empty through their initializers, since the constructor does not
        /// touch them.
        /// </summary>
        public string EBelediyeReferansNo { get; set; } = "";
        public string EBelediyeDetayAciklama { get; set; } = "";
        public EMobilHataCL HataCLib { get; set; }


        public EMobilTahsilatYapCType()
        {
            MakbuzId = 0;
            MakbuzYili = 0;
            MakbuzNo = 0;
            MakbuzToplami = 0;
            OdemeTutari = 0;

            HataCLib = new EMobilHataCL();
        }
    }
}
