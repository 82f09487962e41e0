/*
 * Holds one collection receipt line for mobile output: year, receipt series, number, date and
 * text, and five decimal amounts that all start at 0.
 */
using System;

namespace BireyKurum.Lib.EMobil.Lib
{
    public class EMobilTahsilatCL
    {
        public long Id { get; set; }
        public int Yili { get; set; }
        public string MakbuzSeri { get; set; }
        public long MakbuzNo { get; set; }
        public Nullable<DateTime> MakbuzTarihi { get; set; } //Nullable
        public string MakbuzAciklama { get; set; }
        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        /// <summary>
        /// Gecikme and SonucToplam are plain fields. No code here derives SonucToplam from Toplam
        /// and Gecikme.
        /// </summary>
        public decimal Gecikme { get; set; }
        public decimal SonucToplam { get; set; }

        public EMobilTahsilatCL()
        {
            Id = 0;
            Yili = 0;
            this.MakbuzSeri = "";
            MakbuzNo = 0;
            MakbuzTarihi = null;
            this.MakbuzAciklama = "";
            Tutar = 0;
            Kdv = 0;
            Toplam = 0;
            Gecikme = 0;
            SonucToplam = 0;
        }
    }
}
