/*
 * Collects the filters and results of a query: a SicilKodu to BtsSicilKodu range, optional
 * BslTarih/BtsTarih bounds, BolgeId and BolumTipi. BolgeListe, Data and the result fields carry
 * the response.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;

using System;

using System.Data;


using System.Collections.Generic;


namespace BireyKurum.Lib.CInterface
{
    public class TumGelirType
    {
        public ServisIstek ServisKontrol { get; set; }
        public long SicilKodu { get; set; }
        public long BtsSicilKodu { get; set; }
        public DateTime? BslTarih { get; set; }
        public DateTime? BtsTarih { get; set; }
        /// <summary>
        /// Sicil has no initializer and the constructor does not set it, so it is null until a
        /// caller assigns it.
        /// </summary>
        public BvkSicilCL Sicil { get; set; }
        public int BolgeId { get; set; }
        public int BolumTipi { get; set; }
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();
        public DataSet Data = new DataSet();
        public bool IslemSonuc { get; set; }
        public string SicilAdiSoyad { get; set; }
        public string SicilAdres { get; set; }
        public string IslemSonucAciklama { get; set; }

        public TumGelirType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
