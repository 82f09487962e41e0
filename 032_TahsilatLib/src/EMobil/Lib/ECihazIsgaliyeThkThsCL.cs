/*
 * Holds the values of one Isgaliye ThkThs entry as a plain data object with no behaviour. The
 * GType in ECihazIsgaliyeThkThsGType.cs creates one of these in its constructor and exposes it as
 * IsgaliyeThkThsCLib.
 */
using System;
using System.Data.SqlClient;




namespace Tahsilat.Lib.EMobil.Lib
{
    public class ECihazIsgaliyeThkThsCL
    {

        public long Id { get; set; }
        public DateTime? BeyanTarihi { get; set; }
        public int CalsmaSekli { get; set; }
        public decimal BirimFiyat { get; set; }
        public decimal IsgalAlani { get; set; }
        public decimal Matrah { get; set; }
        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        public int Sayisi { get; set; }
        public int Yili { get; set; }
        public int Donemi { get; set; }
        public int TaksitSayisi { get; set; }
        public long FiyatGrubuId { get; set; }
        public long VergiKalemiId { get; set; }
        public DateTime? VadeTarihi { get; set; }

        /// <summary>
        /// VarMi starts false, and nothing in this class sets it to true.
        /// </summary>
        public bool VarMi { get; set; }
  

        /// <summary>
        /// Tutar, Kdv, Toplam, TaksitSayisi, VergiKalemiId and both dates are not set here, so they
        /// keep the language defaults of zero and null. Nothing in the class derives Matrah, Tutar,
        /// Kdv or Toplam from the other fields.
        /// </summary>
        public ECihazIsgaliyeThkThsCL()
        {
            Id = 0;
            CalsmaSekli = 0;
            BirimFiyat = 0;
            IsgalAlani = 0;
            Matrah = 0;
            Sayisi = 0;
            Yili = 0;
            Donemi = 0;
            FiyatGrubuId = 0;
            VarMi = false;
        }
    }
}
