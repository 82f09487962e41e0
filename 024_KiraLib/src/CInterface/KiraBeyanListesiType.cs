using System;
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Criteria and result of the rent declaration list. A criterion of 0 (or no date) is left
    /// out of the query; the list comes back in Data.
    /// </summary>
    [Serializable]
    public class KiraBeyanListesiType
    {
        public long BolgeId = 0;
        public long SicilKodu = 0;
        public string SicilAdSoyad = "";
        public long MenkulKodu = 0;
        public string MenkulAdi = "";
        public DateTime? BeyanBslTarihi = null;
        public DateTime? BeyanBtsTarihi = null;
        public DateTime? KapanisBslTarihi = null;
        public DateTime? KapanisBtsTarihi = null;
        public DateTime? SozlesmeBslBslTarihi = null;
        public DateTime? SozlesmeBslBtsTarihi = null;
        public DateTime? SozlesmeBtsBslTarihi = null;
        public DateTime? SozlesmeBtsBtsTarihi = null;
        public long BeyanId = 0;
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
