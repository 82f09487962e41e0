/*
 * Carries the query fields for one service request and the DataSet that comes back in Data. The
 * caller fills the region id, the sicil-group id, the Bsl/Bts pairs of sicil codes and collection
 * dates, and the Vezne string. The constructor creates ServisKontrol and Data.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using System;
using System.Collections.Generic;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenParaCezalariType
    {
        public ServisIstek ServisKontrol { get; set; }
        public Int64 BolgeId { get; set; }
        public Int64 SicilGrubuId { get; set; }
        public Int64 BslSicilKodu { get; set; }
        public Int64 BtsSicilKodu { get; set; }
        public string Vezne { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }

        /// <summary>
        /// This is a public field, not a property. Its initializer runs before the constructor
        /// body, so the list is empty, not null, after construction.
        /// </summary>
        public List<SbtSicilGrupCL> SicilGrubuListesi = new List<SbtSicilGrupCL>();
        public DataSet Data { get; set; }

        public GenParaCezalariType()
        {
            ServisKontrol = new ServisIstek();
            BolgeId = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            Vezne = "";
            // `new DateTime()` puts DateTime.MinValue into both nullable dates, so HasValue is
            // already true. A caller that wants no date has to set null explicitly.
            BslTahsilatTarihi = new DateTime();
            BtsTahsilatTarihi = new DateTime();
            Data = new DataSet();
        }
    }
}
