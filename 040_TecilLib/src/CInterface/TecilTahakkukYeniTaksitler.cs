/*
 * Holds one installment row: TaksitNo, an optional VadeTarihi, and decimal Tutar, TecilFaizi,
 * TecilTefeUfe, Toplam and Gecikme values. Toplam is stored as given and is not derived from the
 * other amounts here.
 */
using System;
using Kent.Common;

namespace Tecil.Lib.CInterface
{
    public class TecilTahakkukYeniTaksitler
    {
        public int TaksitNo { get; set; }
        public DateTime? VadeTarihi { get; set; }
        public decimal Tutar { get; set; }
        public decimal TecilFaizi { get; set; }
        public decimal TecilTefeUfe { get; set; }
        public decimal Toplam { get; set; }
        public decimal Gecikme { get; set; }

    }
}
