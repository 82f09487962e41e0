namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// One receipt line of a transfer from a cash box to a bank (a TAHSKASABANKADETAY row).
    /// </summary>
    public class TahsilatKasaBankaOdemeCL
    {
        public long KasaVezneMakbuzDetayId { get; set; }
        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        public decimal Gecikme { get; set; }
        public decimal SonucToplam { get; set; }
    }
}
