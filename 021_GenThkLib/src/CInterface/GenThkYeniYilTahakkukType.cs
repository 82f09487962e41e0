/*
 * Carries the inputs for a processing request and its outcome. The inputs are IslemYili,
 * VergiKalemiId, a Bsl/Bts sicil pair, Fiyat, accrual and due dates, IslemTipi, BeyanId, ModulKodu
 * and two record ids. IslemSonuc, IslemSonucAciklama and Data carry the result, and
 * TahakkukDetayList carries detail rows. The constructor sets every member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BireyKurum.Lib.CLib;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkYeniYilTahakkukType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        public Boolean IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public Int64 IslemYili { get; set; }
        public Int64 VergiKalemiId { get; set; }
        public Int64 BslSicilKodu { get; set; }
        public Int64 BtsSicilKodu { get; set; }
        /// <summary>
        /// Fiyat is a decimal, so amounts keep exact base-10 digits: 0.10 plus 0.20 gives exactly
        /// 0.30, which double does not.
        /// </summary>
        public decimal Fiyat { get; set; }
        public DateTime? TahakkukTarihi { get; set; }
        public DateTime? VadeTarihi { get; set; }
        public int IslemTipi { get; set; }
        public Int64 BeyanId { get; set; }
        public List<BvkTahakkukDetayCL> TahakkukDetayList { get; set; }
        public int ModulKodu { get; set; }
        public Int64 BvkTahakkukBaslikId { get; set; }
        public Int64 BvkSicilId { get; set; }

        public DataSet Data { get; set; }

        public GenThkYeniYilTahakkukType()
        {
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            IslemSonuc = false;
            IslemSonucAciklama = "";
            IslemYili = 0;
            VergiKalemiId = 0;
            BslSicilKodu = 0;
            BtsSicilKodu = 0;
            Fiyat = 0;
            // Both dates start at DateTime.MinValue rather than null, so HasValue is true until a
            // caller clears them.
            TahakkukTarihi = new DateTime();
            VadeTarihi = new DateTime();
            IslemTipi = 0;
            BeyanId = 0;
            // The detail list starts empty, so callers can add rows straight away.
            TahakkukDetayList = new List<BvkTahakkukDetayCL>();
            ModulKodu = 0;
            BvkTahakkukBaslikId = 0;
            BvkSicilId = 0;
            Data = new DataSet();
        }
    }
}
