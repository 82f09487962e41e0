/*
 * Parameter and result holder for a new-year accrual run. It carries the region, the Bsl/Bts
 * registry-code and declaration-sequence pairs, the year, the declaration kind, the id lists held
 * as strings and the unit, exemption and log values. It also carries the declaration and
 * calculation objects and the result fields. Most inputs are public fields with initializers,
 * while SicilKodu, BagimsizBolumId and the object members are properties.
 */
using System;
using System.Collections.Generic;

namespace Emlak.Lib.CInterface
{
    public class EmlakYeniYilTahakkukType
    {
        //Dışardan Gelecek Alanlar
        public long SicilKodu { get; set; }
        public long BolgeId = 0;
        public long BslSicilKodu = 0;
        public long BtsSicilKodu = 0;
        public long BeyanId = 0;
        public int Yili = 0;
        public int BeyanTuru = 0;
        public long BslBeyanSira = 0;
        public long BtsBeyanSira = 0;
        /// <summary>
        /// The neighbourhood and street id collections are single strings that start empty.
        /// </summary>
        public string MahalleIdler = "";
        public string CsbmIdler = "";
        public long BagimsizBolumId { get; set; }
        public int HesaplamaAlinacakmi = 0;
        public int MuafiyetId = 0;
        /// <summary>
        /// Logislemno starts as the text "0" rather than an empty string.
        /// </summary>
        public string Logislemno = "0";
        public long SicilId = 0;
        /// <summary>
        /// TahakkukKorunsunMu is a string and not a bool, and it starts empty.
        /// </summary>
        public string TahakkukKorunsunMu = "";

        //Dışardan Gelen ve Dışarıya Giden Alanlar
        public BireyKurum.Lib.CLib.BvkBeyanCL Beyan { get; set; }
        public Emlak.Lib.CLib.BvkBeyanHesapEmlakCL EmlakHesap { get; set; }
        /// <summary>
        /// The constructor does not create BagimsizBolum, so it stays null until assigned.
        /// TahakkukTarihi also starts null.
        /// </summary>
        public Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizBolum { get; set; }
        public List<Emlak.Lib.CLib.BvkBeyanHesapEmlakCL> EmlakHesapList { get; set; }

        //Son Alanlar 
        public DateTime? TahakkukTarihi;
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        /// <summary>
        /// Data and ServisKontrol are created here and then replaced by the constructor, so the
        /// objects a caller sees are the constructor's.
        /// </summary>
        public System.Data.DataSet Data = new System.Data.DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public EmlakYeniYilTahakkukType()
        {
            Beyan = new BireyKurum.Lib.CLib.BvkBeyanCL();
            EmlakHesap = new Emlak.Lib.CLib.BvkBeyanHesapEmlakCL();
            EmlakHesapList = new List<Emlak.Lib.CLib.BvkBeyanHesapEmlakCL>();
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
