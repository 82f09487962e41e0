/*
 * Serializable criteria object shared by the IEmanetRaporlarSV operations, each of which takes
 * this object and returns one of the same type. Paired Bsl and Bts members exist for sicil codes,
 * vergi kalemi, budget codes and seven kinds of dates, next to single filters such as RaporTipi,
 * OnayDurumu and BolgeID. Data and the entity and list members carry DataSet and CL objects
 * alongside the filters.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

namespace Emanet.Lib.CInterface
{
    [Serializable]
    public class EmanetRaporlariSorguKriteri
    {
        /// <summary>
        /// Istek is the only reference member besides the nullable dates that the constructor
        /// leaves unset, so it is null until a caller assigns it.
        /// </summary>
        public ServisIstek Istek { get; set; }

        public long SicilKodu { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }

        /// <summary>
        /// None of the fourteen nullable date members is set by the constructor, so each starts
        /// null.
        /// </summary>
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }

        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }

        public DateTime? BslIptalTarihi { get; set; }
        public DateTime? BtsIptalTarihi { get; set; }

        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }

        public DateTime? BslKabulTarihi { get; set; }
        public DateTime? BtsKabulTarihi { get; set; }

        public DateTime? BslEmanetTarihi { get; set; }
        public DateTime? BtsEmanetTarihi { get; set; }

        public DateTime? BslMahsupTarihi { get; set; }
        public DateTime? BtsMahsupTarihi { get; set; }

        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }

        /// <summary>
        /// AramaKodu and AramaTuru are not assigned in the constructor and keep the long default of
        /// 0.
        /// </summary>
        public long AramaKodu { get; set; }
        public long AramaTuru { get; set; }

        /// <summary>
        /// The string filters are set to empty strings by the constructor, so they are not null on
        /// a new instance.
        /// </summary>
        public string BslButceKodu { get; set; }
        public string BtsButceKodu { get; set; }

        public string VergiGrubu { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public string OdemeSekli { get; set; }

        public int RaporTipi { get; set; }
        public int OnayDurumu { get; set; }
        public int IptalDurumu { get; set; }
        public int BeyanDurumu { get; set; }
        public int BolgeID { get; set; }

        public string VergiKalemi { get; set; }
        public DataSet Data { get; set; }
        public SbtVergiKalemiCL VergiKalemiCL { get; set; }
        public BvkSicilCL Sicil { get; set; }

        public List<SbtVergiGrubuCL> Liste { get; set; }
        public List<SbtBeyanTipiVergiKalemiCL> BeyanTipiVergiKalemiCl { get; set; }
        public SbtBolgeCL Bolgeler { get; set; }

        /// <summary>
        /// Gives every code and status field 0, every string filter an empty string, and fresh
        /// DataSet, entity and list objects, so all members except Istek and the dates are
        /// non-null.
        /// </summary>
        public EmanetRaporlariSorguKriteri()
        {
            this.SicilKodu = 0;
            this.BslSicilKodu = 0;
            this.BtsSicilKodu = 0;

            this.BslVergiKalemi = 0;
            this.BtsVergiKalemi = 0;

            this.BslButceKodu = "";
            this.BtsButceKodu = "";

            this.VergiGrubu = "";
            this.BolumTipi = "";
            this.BeyanTipi = "";
            this.OdemeSekli = "";

            this.RaporTipi = 0;
            this.OnayDurumu = 0;
            this.IptalDurumu = 0;
            this.BeyanDurumu = 0;
            this.BolgeID = 0;
            this.VergiKalemi = "";
            this.Data = new DataSet();

            this.VergiKalemiCL = new SbtVergiKalemiCL();
            this.Sicil = new BvkSicilCL();

            this.Liste = new List<SbtVergiGrubuCL>();
            this.BeyanTipiVergiKalemiCl = new List<SbtBeyanTipiVergiKalemiCL>();
            this.Bolgeler = new SbtBolgeCL();
        }

    }
}
