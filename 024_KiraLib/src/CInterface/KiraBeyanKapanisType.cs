using System;
using System.Collections.Generic;
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Numarataj.Lib.CLib;

namespace Kira.Lib.CInterface
{
    /// <summary>
    /// Closing of a rent declaration: every operation takes the whole type and returns one of the
    /// same type, with the results in IslemSonuc, IslemSonucAciklama, the records and Data.
    /// </summary>
    [Serializable]
    public class KiraBeyanKapanisType
    {
        public long BolgeId = 0;
        public long BeyanId = 0;
        public long SicilKodu = 0;
        public int BolumTipi = 0;
        public long SicilId = 0;
        public long SicilBeyanSira = 0;
        public int BeyanSekli = 0;
        public int BeyanTipi = 0;
        public long BagimsizBolumId = 0;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public BvkSicilCL Sicil = new BvkSicilCL();
        public BvkSicilCL SicilKapanis = new BvkSicilCL();
        public NumBagimsizBolumCL BagimsizBolum = new NumBagimsizBolumCL();
        public BvkBeyanCL Beyan = new BvkBeyanCL();
        public BvkBeyanKapanisBaslikCL BeyanKapanisBaslik = new BvkBeyanKapanisBaslikCL();
        public List<BvkBeyanKapanisDetayCL> BeyanKapanisDetayList = new List<BvkBeyanKapanisDetayCL>();
        public BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
    }
}
