/*
 * Criteria classes passed to the IRhRaporlarSV report operations. Each one carries a ServisIstek
 * in Istek plus filter values. Ranges are given as nullable date pairs ending in 1 and 2. All
 * members are auto-properties, so a criteria object made with new has 0 in every number, null in
 * every string and date, and no Istek until the caller sets one.
 */
using System;

namespace ZabitaRuhsat.Lib.CInterface
{
    /// <summary>
    /// Shared by six report operations, from RuhsatDevirListesi to MesulMudurBelgesiListesi. It is
    /// the largest class here, with four date pairs for verilis, iptal, devir and yeni ruhsat
    /// verilis.
    /// </summary>
    [Serializable]
    public class IsyeriAcmaRuhsatiSorguKriteri
    {
        /// <summary>
        /// Unlike the fields of the Type classes, this property starts as null, so the caller must
        /// create and assign the ServisIstek.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public int RuhsatDurumu { get; set; }
        public string IsyeriUnvani { get; set; }
        /// <summary>
        /// Nullable, so either end of the pair can be left without a value, unlike the long and int
        /// members, which are always sent with a value.
        /// </summary>
        public DateTime? VerilisTarihi1 { get; set; }
        public DateTime? VerilisTarihi2 { get; set; }
        public long RuhsatNo { get; set; }
        public long Yil { get; set; }
        public int RuhsatTur { get; set; }
        public long TcKimlikNo { get; set; }
        public string YetkiliAdi { get; set; }
        public string VergiNo { get; set; }
        public long SbtFaliyetKonusuID { get; set; }
        public long RhVerilisNedeniID { get; set; }
        /// <summary>
        /// IptalDurumu, TatilIptalDurumu, UmumiAcikMi and Kilit are plain ints, so any int value
        /// passes through; the class itself sets no range.
        /// </summary>
        public int IptalDurumu { get; set; }
        public int TatilIptalDurumu { get; set; }
        public DateTime? IptalTarihi1 { get; set; }
        public DateTime? IptalTarihi2 { get; set; }
        public DateTime? DevirTarihi1 { get; set; }
        public DateTime? DevirTarihi2 { get; set; }
        public int UmumiAcikMi { get; set; }
        public int Kilit { get; set; }
        public long MahalleID { get; set; }
        public long SokakID { get; set; }
        public DateTime? YeniRuhsatVerilisTarihi1 { get; set; }
        public DateTime? YeniRuhsatVerilisTarihi2 { get; set; }
        public long YeniRuhsatNo { get; set; }
        public long YeniRuhsatYil { get; set; }
        public string Ada { get; set; }
        public string Parsel { get; set; }
    }

    /// <summary>
    /// Used only by GuzergahListesi. Adds Plaka and Marka and drops the address, activity and devir
    /// filters of IsyeriAcmaRuhsatiSorguKriteri.
    /// </summary>
    [Serializable]
    public class GuzergahSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public string IsyeriUnvani { get; set; }
        public DateTime? VerilisTarihi1 { get; set; }
        public DateTime? VerilisTarihi2 { get; set; }
        public long RuhsatNo { get; set; }
        public long Yil { get; set; }
        public int RuhsatTur { get; set; }
        public string Plaka { get; set; }
        public string Marka { get; set; }
        public long TcKimlikNo { get; set; }
        public string YetkiliAdi { get; set; }
        public string VergiNo { get; set; }
        public long RhVerilisNedeniID { get; set; }
        public int IptalDurumu { get; set; }
        public DateTime? IptalTarihi1 { get; set; }
        public DateTime? IptalTarihi2 { get; set; }
    }

    /// <summary>
    /// Member for member the same as GuzergahSorguKriteri, but a distinct type bound to
    /// AracUygunlukListesi.
    /// </summary>
    [Serializable]
    public class AracUygunlukSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public string IsyeriUnvani { get; set; }
        public DateTime? VerilisTarihi1 { get; set; }
        public DateTime? VerilisTarihi2 { get; set; }
        public long RuhsatNo { get; set; }
        public long Yil { get; set; }
        public int RuhsatTur { get; set; }
        public string Plaka { get; set; }
        public string Marka { get; set; }
        public long TcKimlikNo { get; set; }
        public string YetkiliAdi { get; set; }
        public string VergiNo { get; set; }
        public long RhVerilisNedeniID { get; set; }
        public int IptalDurumu { get; set; }
        public DateTime? IptalTarihi1 { get; set; }
        public DateTime? IptalTarihi2 { get; set; }
    }

    /// <summary>
    /// Used by ZabitaCezaListesi. Uses KayitNo and Tur where the other classes use RuhsatNo and
    /// RuhsatTur, and adds SbtCezaTurID.
    /// </summary>
    [Serializable]
    public class ZabitaCezaSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public string IsyeriUnvani { get; set; }
        public DateTime? VerilisTarihi1 { get; set; }
        public DateTime? VerilisTarihi2 { get; set; }
        public long KayitNo { get; set; }
        public long Yil { get; set; }
        public int Tur { get; set; }
        public long TcKimlikNo { get; set; }
        public string YetkiliAdi { get; set; }
        public string VergiNo { get; set; }
        public long SbtFaliyetKonusuID { get; set; }
        public long SbtCezaTurID { get; set; }
    }
}
