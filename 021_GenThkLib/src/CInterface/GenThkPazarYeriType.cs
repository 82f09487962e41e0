/*
 * Bundles the query filters for a request together with the DataSet result. The filters are
 * Bsl/Bts pairs for receipt numbers, four kinds of dates, years, periods and tax-item ids, plus
 * TahakkukSekli, the PazarYerleri string and a VergiKalemi record. The constructor sets every
 * member, so a fresh object holds zeros, an empty string, MinValue dates and new objects.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkPazarYeriType
    {
        public ServisIstek ServisKontrol { get; set; }
        public Int64 SbtBolgeId { get; set; }
        public Int64 BslFisNo { get; set; }
        public Int64 BtsFisNo { get; set; }
        public DateTime? BslFisTarihi { get; set; }
        public DateTime? BtsFisTarihi { get; set; }
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        /// <summary>
        /// TahakkukSekli, the years and the periods are int, while the ids and receipt numbers are
        /// Int64. All of them start at zero.
        /// </summary>
        public int TahakkukSekli { get; set; }
        public int BslYil { get; set; }
        public int BtsYil { get; set; }
        public int BslDonem { get; set; }
        public int BtsDonem { get; set; }
        public string PazarYerleri { get; set; }
        public Int64 BslSbtVergiKalemiId { get; set; }
        public Int64 BtsSbtVergiKalemiId { get; set; }
        public SbtVergiKalemiCL VergiKalemi { get; set; }

        public DataSet Data { get; set; }

        public GenThkPazarYeriType()
        {
            ServisKontrol = new ServisIstek();
            SbtBolgeId = 0;
            BslFisNo = 0;
            BtsFisNo = 0;
            // All six nullable dates start at DateTime.MinValue rather than null. HasValue is true
            // on each of them until the caller assigns null.
            BslFisTarihi = new DateTime();
            BtsFisTarihi = new DateTime();
            BslTahakkukTarihi = new DateTime();
            BtsTahakkukTarihi = new DateTime();
            BslVadeTarihi = new DateTime();
            BtsVadeTarihi = new DateTime();
            TahakkukSekli = 0;
            BslYil = 0;
            BtsYil = 0;
            BslDonem = 0;
            BtsDonem = 0;
            PazarYerleri = "";
            BslSbtVergiKalemiId = 0;
            BtsSbtVergiKalemiId = 0;
            VergiKalemi = new SbtVergiKalemiCL();
            Data = new DataSet();
        }
    }
}
