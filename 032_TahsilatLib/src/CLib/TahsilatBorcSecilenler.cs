using System;

namespace Tahsilat.Lib.CLib
{
    /// <summary>
    /// Tahsilat için seçilen bir borç satırı (tahakkuk detayı, tutarları ve gecikmesi).
    /// TutarSekli makbuz satırının türünü (1: tutar, 2: Kdv, 3: gecikme) tutar; Clone satırı
    /// bu türlere bölmek için alan alan kopyalar.
    /// </summary>
    public class TahsilatBorcSecilenler : ICloneable
    {
        public long TahakkukDetayId { get; set; } = 0;
        public decimal Tutar { get; set; } = 0;
        public decimal Kdv { get; set; } = 0;
        public decimal Toplam { get; set; } = 0;
        public decimal Gecikme { get; set; } = 0;
        public decimal HesaplananGecikme { get; set; } = 0;
        public decimal SonucToplam { get; set; } = 0;
        public DateTime VadeTarihi { get; set; }
        public string Aciklama { get; set; } = "";
        public int TutarSekli { get; set; } = 0;
        public string TutarSekliAciklama { get; set; } = "";
        public int BolumTipi { get; set; } = 0;
        public int BeyanTipi { get; set; } = 0;
        public int TaksitNo { get; set; } = 0;
        public int EmlakBorcSekli { get; set; } = 0;
        public long VergiKalemiId { get; set; } = 0;
        public long SuEndexId { get; set; } = 0;
        public int IndirimVar { get; set; } = 0;
        public decimal IndirimOncesiTutar { get; set; } = 0;
        public decimal IndirimOncesiKdv { get; set; } = 0;
        public decimal IndirimOncesiToplam { get; set; } = 0;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
