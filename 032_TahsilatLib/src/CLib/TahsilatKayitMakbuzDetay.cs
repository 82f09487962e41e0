using System;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// One receipt line that TahsilatIslemiCI.TahsilatMakbuzDetayKayit writes to
    /// BVKTAHSILATMAKBUZDETAY: the paid accrual line with its amounts, the receipt header and
    /// collection number it belongs to, and its line number within the receipt.
    /// </summary>
    public class TahsilatKayitMakbuzDetay
    {
        public long MakbuzBaslikId { get; set; }
        public long TahsilatNoId { get; set; }
        public long SatirNo { get; set; }
        public long SatirNoSayac { get; set; }
        public long TahakkukDetayId { get; set; }
        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }
        public decimal Gecikme { get; set; }
        public decimal HesaplananGecikme { get; set; }
        public decimal SonucToplam { get; set; }
        public DateTime VadeTarihi { get; set; }
        public string Aciklama { get; set; } = "";
        public int TutarSekli { get; set; }
        public string TutarSekliAciklama { get; set; } = "";
        public long VergiKalemiId { get; set; }
        public int BolumTipi { get; set; }
        public int BeyanTipi { get; set; }
        public int TaksitNo { get; set; }
        public int EmlakBorcSekli { get; set; }
        public long SicilId { get; set; }
        public long SicilKodu { get; set; }
        public long SuEndexId { get; set; }
        public string LogIslemNo { get; set; } = "";
    }
}
