namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Outcome of TahsilatIslemiCI.TahsilatKayit: HataKodu above 0 with HataAciklama when nothing
    /// was saved, else the last header id, the first and last receipt numbers cut and their total.
    /// </summary>
    public class TahsilatKayitSonuc
    {
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; } = "";
        public long MakbuzBaslikId { get; set; }
        public long IlkMakbuzNo { get; set; }
        public long SonMakbuzNo { get; set; }
        public decimal MakbuzlarinToplami { get; set; }
    }
}
