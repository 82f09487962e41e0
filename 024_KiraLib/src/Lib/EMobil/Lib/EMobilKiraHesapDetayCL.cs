/*
 * Plain data holder with one settable property per detail field and a VarMi flag.
 */
using System;

namespace Kira.Lib.Lib.EMobil.Lib
{
    public class EMobilKiraHesapDetayCL
    {
        public long Id { get; set; }
        public string FiyatGrubuAdi { get; set; }
        public DateTime? SozlesmeBaslamaTarihi { get; set; }
        public DateTime? SozlesmeBitisTarihi { get; set; }
        public string NoterBilgisi { get; set; }
        public DateTime? EncumenTarihi { get; set; }
        public string EncumenNo { get; set; }
        public DateTime? OlurTarih { get; set; }
        public string OlurNo { get; set; }
        public DateTime? SozlesmeTarih { get; set; }
        public string SozlesmeNo { get; set; }
        public DateTime? TeminatTarihi { get; set; }
        public string TeminatNo { get; set; }
        public decimal TeminatTutari { get; set; }
        public decimal KesinTeminatTutari { get; set; }
        public int GecikmeHesapTuru { get; set; }
        public decimal GecikmeOrani { get; set; }
        public int KdvPesinAlinirMi { get; set; }
        public string MenkultanimAdi { get; set; }
        /// <summary>
        /// Set to false by the constructor; nothing in this class sets it to true.
        /// </summary>
        public bool VarMi { get; set; }

        /// <summary>
        /// Starts every field in a known state: text fields as empty strings rather than null,
        /// every date as null, amounts, rates and the int codes as 0, and VarMi as false, so a
        /// fresh instance has no null strings and its dates have to be checked with HasValue.
        /// </summary>
        public EMobilKiraHesapDetayCL()
        {
            Id = 0;
            FiyatGrubuAdi = "";
            SozlesmeBaslamaTarihi = null;
            SozlesmeBitisTarihi = null;
            NoterBilgisi = "";
            EncumenTarihi = null;
            EncumenNo = "";
            OlurTarih = null;
            OlurNo = "";
            SozlesmeTarih = null;
            SozlesmeNo = "";
            TeminatTarihi = null;
            TeminatNo = "";
            TeminatTutari = 0;
            KesinTeminatTutari = 0;
            GecikmeHesapTuru = 0;
            GecikmeOrani = 0;
            KdvPesinAlinirMi = 0;
            MenkultanimAdi = "";
            VarMi = false;
        }
    }
}
