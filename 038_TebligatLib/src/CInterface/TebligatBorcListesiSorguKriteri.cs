/*
 * A serializable search-criteria object with no constructor, so every member starts at its CLR
 * default. Numbers start at 0, the single bool at false, and strings, nullable dates and the
 * ServisIstek in Istek at null. Code that reads it has to treat null strings and null dates as not
 * given. Istek stays null until a caller sets it.
 */
using System;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatBorcListesiSorguKriteri
    {
        /// <summary>
        /// Named Istek here, whereas several types in this namespace call the same kind of member
        /// ServisKontrol and create it in their constructors.
        /// </summary>
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public int RaporTipi { get; set; }
        public long BolgeId { get; set; }
        public long SicilGrubuId { get; set; }
        public long MukellefTipi { get; set; }
        public long BelgeTipi { get; set; }
        public long SicilKodu1 { get; set; }
        public long SicilKodu2 { get; set; }
        public long DosyaNo1 { get; set; }
        public long DosyaNo2 { get; set; }
        /// <summary>
        /// These limits are decimal, while RaporType keeps BslBorcLimiti and BtsBorcLimiti as long;
        /// an explicit cast to long drops the fraction (150.75 becomes 150) and throws on values
        /// outside the long range.
        /// </summary>
        public decimal BslBorcLimiti { get; set; }
        public decimal BtsBorcLimiti { get; set; }
        public long Kodu { get; set; }
        public long VergiNo { get; set; }
        public long TCKimlikNo { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public string Yetkilisi { get; set; }
        public string BabaAdi { get; set; }
        public string AnaAdi { get; set; }
        public long VadeYili { get; set; }
        public long VadeYili2 { get; set; }
        public long BslBelgeNo { get; set; }
        public long BtsBelgeNo { get; set; }
        public long TaksitNo { get; set; }
        public long TaksitNo2 { get; set; }
        public string BolumTipleri { get; set; }
        public string BeyanTipleri { get; set; }
        /// <summary>
        /// Unlike the dates in BeyanaCagriRaportType and RaporType, these nullable dates default to
        /// null, not DateTime.MinValue.
        /// </summary>
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslIptalTarihi { get; set; }
        public DateTime? BtsIptalTarihi { get; set; }
        public DateTime? BslBelgeTarihi { get; set; }
        public DateTime? BtsBelgeTarihi { get; set; }
        public int TebligatDurumu { get; set; }
        /// <summary>
        /// GecikmeliHesapla is a string, not a bool, and this type does not fix which values it
        /// accepts.
        /// </summary>
        public string GecikmeliHesapla { get; set; }
        public DateTime? BslTebligatDuzenlemeTarihi { get; set; }
        public DateTime? BtsTebligatDuzenlemeTarihi { get; set; }
        public DateTime? BslTebligTarihi { get; set; }
        public DateTime? BtsTebligTarihi { get; set; }
        public long BelgeNo { get; set; }
        public long BelgeYili { get; set; }
        public long ListeSira { get; set; }
        public DateTime? BslListeTarihi { get; set; }
        public DateTime? BtsListeTarihi { get; set; }
        public long AdresTuru { get; set; }
        public long MahalleID { get; set; }
        public long SokakID { get; set; }
        public int TebligatTekrari { get; set; }
        public int GecikmeTipi { get; set; }
        public DateTime? GecikmeTarihi { get; set; }
        /// <summary>
        /// SadecePostaMasrafiEkle is the only bool member and starts false.
        /// </summary>
        public bool SadecePostaMasrafiEkle { get; set; }
        public DateTime? OdemeTarihi { get; set; }
        /// <summary>
        /// SirketYetkilisine and OlulereGonderme are ints rather than bools, so this type accepts
        /// any int value for them.
        /// </summary>
        public int SirketYetkilisine { get; set; }
        public int OlulereGonderme { get; set; }
    }
}
