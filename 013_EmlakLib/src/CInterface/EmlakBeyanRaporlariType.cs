/*
 * Serializable parameter and result holder for declaration reports. It carries filters such as
 * registry code, file number, declaration type, kind, report type, year and period, along with the
 * flags that control passive records and the yearly accrual printout. It also holds the lookup
 * objects and the DataSet that the report uses. The constructor sets the numeric filters to 0, the
 * strings to empty, the flags to false and BeyanDurumu to -1.
 */
using System;
using System.Data;

namespace Emlak.Lib.CInterface
{
    [Serializable()]
    public class EmlakBeyanRaporlariType
    {
        //Dışarıdan Gelecekler
        public long SicilKodu { get; set; }
        public long DosyaNo { get; set; }
        public Int32 BeyanTipi { get; set; }
        public long BeyanId { get; set; }

        /// <summary>
        /// BeyanTuru and BeyanTuruDiger are both 0 after construction.
        /// </summary>
        public Int32 BeyanTuru { get; set; }
        public Int32 BeyanTuruDiger { get; set; }
        public string BeyanIdString { get; set; }
        public string BeyanTipiString { get; set; }
        public string RayicGidecekIlIlce { get; set; }
        public Int32 RaporTipi { get; set; }
        public bool PasiflerGosterilsinMi { get; set; }
        public bool YillikTahkDokumu { get; set; }
        public long IslemYili { get; set; }
        public long BeyanDonemi { get; set; }
        public string IslemYiliString { get; set; }

        public System.Data.DataSet Data { get; set; }

        /// <summary>
        /// The constructor does not create Sicil, Beyan, NumGenelParametre, Il, Ilce, EmlakYetki or
        /// EmlakGenelParametre, so each is null until assigned.
        /// </summary>
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil { get; set; }
        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan { get; set; }
        public Numarataj.Lib.CLib.NumGenelParametreCL NumGenelParametre { get; set; }
        public Numarataj.Lib.CLib.NumIlCL Il { get; set; }
        public Numarataj.Lib.CLib.NumIlceCL Ilce { get; set; }
        public Emlak.Lib.CLib.EmlakYetkiCL EmlakYetki { get; set; }
        public Emlak.Lib.CLib.EmlakGenelParametreCL EmlakGenelParametre { get; set; }
        public Int32 BeyanDurumu { get; set; }

        /// <summary>
        /// These two members are fields with initializers, so each instance gets its own service
        /// and format objects before the constructor body runs.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BelmeRo.Lib.CInterface.RaporFormatType RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();

        public EmlakBeyanRaporlariType()
        {
            SicilKodu = 0;
            RaporTipi = 0;
            BeyanTipi = 0;
            BeyanTuru = 0;
            // BeyanDurumu starts at -1, unlike the 0 used for the other numeric filters, so an
            // unset status cannot be confused with a status of 0.
            BeyanDurumu = -1;
            BeyanTuruDiger = 0;
            BeyanTipiString = "";
            IslemYiliString = "";
            PasiflerGosterilsinMi = false;
            YillikTahkDokumu = false;
            Data = new System.Data.DataSet();
        }
    }
}
