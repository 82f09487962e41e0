/*
 * Collects report criteria and results for tecil reports. It holds paired Bsl/Bts ranges over
 * several dates, sicil codes, vergi kalemi values and taksit counts, plus type selectors and two
 * flags. A DataSet carries the returned rows, and lists carry regions and sicil groups. With no
 * constructor, numeric and bool properties start at zero or false, strings and dates start null,
 * and only the public fields get fresh objects.
 */
using System;
using System.Collections.Generic;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using System.Data;
using SabitTanitimlar.Lib.CLib;
using BireyKurum.Lib.CLib;
using Tecil.Lib.CLib;


namespace Tecil.Lib.CInterface
{
    /// <summary>
    /// The class is marked serializable, so every field of an instance, including the values behind
    /// the auto-properties, goes through field-based serialization.
    /// </summary>
    [Serializable]
    public class TecilRaporlarType
    {
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslDilekceTarihi { get; set; }
        public DateTime? BtsDilekceTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }
        public DateTime? BslIptalTarihi { get; set; }
        public DateTime? BtsIptalTarihi { get; set; }
        public long BslSicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public long BslVergiKalemi { get; set; }
        public long BtsVergiKalemi { get; set; }
        public string SicilAdi { get; set; }
        public int RaporTipi { get; set; }
        public int IptalTipi { get; set; }
        public int BslTaksitSayisi { get; set; }
        public int BtsTaksitSayisi { get; set; }
        /// <summary>
        /// TaksitSayisi is a string kept separately from the int pair
        /// BslTaksitSayisi/BtsTaksitSayisi; nothing here keeps them in step.
        /// </summary>
        public string  TaksitSayisi { get; set; }
        public string BolumTipi { get; set; }
        public string BeyanTipi { get; set; }
        public string VergiTuru { get; set; }
        public string ButceKodu { get; set; }
        public long DilekceSayisi { get; set; }
        public int TecilTipi { get; set; }
        /// <summary>
        /// BakiyeSifir and IptalEdilenlerGelsinMi start false, since the class has no constructor
        /// to set them.
        /// </summary>
        public bool BakiyeSifir { get; set; }
        public bool IptalEdilenlerGelsinMi { get; set; }
        public long BolgeId { get; set; }
        public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public List<SbtSicilGrupCL> SicilGrubuListesi = new List<SbtSicilGrupCL>();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
