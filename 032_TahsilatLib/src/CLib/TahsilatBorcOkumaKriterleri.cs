using System;
using BelmeRo.Lib.CIstek;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// What a debt read (TahsilatIslemiCI.BorcOku and its siblings) looks for. IslemTuru picks the
    /// search: 1 by registry code, 2 by registry and subscriber, 3 by registry, region and plate
    /// registry, 5 by region and declaration order; debts are computed as of OdemeTarihi, and
    /// VezneBorcTuru "TUMBORC" lifts the teller's income-type limits.
    /// </summary>
    public class TahsilatBorcOkumaKriterleri
    {
        public ServisIstek ServisKontrol { get; set; } = new ServisIstek();
        public int IslemTuru { get; set; }
        public DateTime? OdemeTarihi { get; set; }
        public string VezneBorcTuru { get; set; } = "";
        public long VezneId { get; set; }
        public long SicilId { get; set; }
        public long SicilKodu { get; set; }
        public long AboneKodu { get; set; }
        public long BolgeId { get; set; }
        public long IslemNosu { get; set; }
        public int Plaka1 { get; set; }
        public string Plaka2 { get; set; } = "";
        public int Plaka3 { get; set; }
        public long PlakaSicilId { get; set; }
        public int EmlakBorcSekli { get; set; }
    }
}
