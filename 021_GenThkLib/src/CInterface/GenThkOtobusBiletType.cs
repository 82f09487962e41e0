/*
 * Carries the filter fields for a query and the DataSet that comes back. The filters are a region
 * id, Bsl/Bts pairs of sicil codes, issue dates and tax-item codes, a report type and a
 * VergiKalemi record. The constructor sets every member, so no reference member is null on a fresh
 * object.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkOtobusBiletType
    {
        public ServisIstek ServisKontrol { get; set; }
        public Int64 SbtBolgeId { get; set; }
        public Int64 BslSicilKodu { get; set; }
        public Int64 BtsSicilKodu { get; set; }
        public DateTime? BslVerilisTarihi { get; set; }
        public DateTime? BtsVerilisTarihi { get; set; }
        public Int64 BslSbtVergiKalemiKodu { get; set; }
        public Int64 BtsSbtVergiKalemiKodu { get; set; }
        public SbtVergiKalemiCL VergiKalemi { get; set; }

        public int RaporTipi { get; set; }

        public DataSet Data { get; set; }

        public GenThkOtobusBiletType()
        {
            ServisKontrol = new ServisIstek();
            SbtBolgeId = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            // Both issue dates start at DateTime.MinValue, not null. A reader that checks HasValue
            // will see a date unless the caller clears it.
            BslVerilisTarihi = new DateTime();
            BtsVerilisTarihi = new DateTime();
            BslSbtVergiKalemiKodu = 0;
            BtsSbtVergiKalemiKodu = 0;
            RaporTipi = 0;
            VergiKalemi = new SbtVergiKalemiCL();
            Data = new DataSet();
        }
    }
}
