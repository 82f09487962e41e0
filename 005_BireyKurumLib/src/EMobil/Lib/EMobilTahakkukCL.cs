/*
 * Holds one tahakkuk line for mobile output: year, installment number, two nullable dates, a tax
 * code and name, and three decimal amounts, all starting at zero or empty.
 */
using System;

namespace BireyKurum.Lib.EMobil.Lib
{
    public class EMobilTahakkukCL
    {
        public long Id { get; set; }
        public int Yili { get; set; }
        public int TaksitNo { get; set; }
        public Nullable<DateTime> TahakkukTarihi { get; set; } //Nullable
        public Nullable<DateTime> VadeTarihi { get; set; } //Nullable
        public long VergiKodu { get; set; }
        public string VergiAdi { get; set; }
        /// <summary>
        /// Nothing in this class computes Toplam from Tutar and Kdv. The code that fills the object
        /// sets each one.
        /// </summary>
        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }

        public EMobilTahakkukCL()
        {
            Id = 0;
            Yili = 0;
            TaksitNo = 0;
            TahakkukTarihi = null;
            VadeTarihi = null;
            VergiKodu = 0;
            VergiAdi = "";
            Tutar = 0;
            Kdv = 0;
            Toplam = 0;
        }


    }
}
