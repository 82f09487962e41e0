/*
 * Serializable holder for one taxpayer's registry, identity, address and contact values, plus the
 * declaration dates used for a declaration printout. It has no constructor or logic, so every
 * member is exactly what the caller assigns. Strings, nullable dates and the request object start
 * as null, and the numeric members start as 0.
 */
using System;
using Kent.Common;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CInterface;

namespace Emlak.Lib.CInterface
{
    /// <summary>
    /// Serializing an instance through the runtime's formatters also requires each member's type,
    /// including ServisIstek, to be serializable.
    /// </summary>
    [Serializable]
    public class BeyanDokumuBilgileri
    {
        //dışardan gelecekler
        public BelmeRo.Lib.CIstek.ServisIstek Istek { get; set; }
        public Int64 SicilKodu { get; set; }
        public string SicilAd { get; set; }
        public string SicilSoyad { get; set; }
        public Int64 SicilTc { get; set; }
        public Int64 SicilVergiNo { get; set; }
        public string SicilAdres { get; set; }
        /// <summary>
        /// The declaration dates are nullable, so an unknown date stays null instead of
        /// DateTime.MinValue; check HasValue before formatting or comparing.
        /// </summary>
        public DateTime? BeyanTarihi { get; set; }
        public DateTime? BeyanKabulTarihi { get; set; }
        public DateTime? BeyanKabulBtsTarihi { get; set; }
        public DateTime? SicilDogumTarihi { get; set; }
        public string SicilCaddeAdi { get; set; }
        public string SicilIlceAdi { get; set; }
        public string SicilSokak { get; set; }
        public string SicilIlAdi { get; set; }
        public string SicilBabaAdi { get; set; }
        public string SicilAnaAdi { get; set; }
        public string SicilDogumYeri { get; set; }
        public string SicilTelefonNo  { get; set; }
        public string SicilFaxNo { get; set; }
        public string SicilMailAdresi { get; set; }
        public Int16 VergiBilgilerininYili { get; set; }
        public string KimlikCiltNo { get; set; }
        public string KimlikAileSiraNo { get; set; }
        public string KimlikSiraNo { get; set; }
        /// <summary>
        /// Gender is held as a 64-bit number rather than text, and it reads 0 until something
        /// assigns it.
        /// </summary>
        public Int64 Cinsiyet { get; set; }
        public string IkametgahMahalleAdi { get; set; }
        public string IkametgahCaddeSokakAdi { get; set; }
        public string IkametgahDaireNo { get; set; }
        public string IkametgahIl { get; set; }
        public string IkametgahIlce { get; set; }
        public string IkametgahTelefon { get; set; }
        public string IsyeriMahalleAdi { get; set; }
        public string IsyeriCaddeSokakAdi { get; set; }
        public string IsyeriDaireNo { get; set; }
        public string IsyeriIl { get; set; }
        public string IsyeriIlce { get; set; }
        public string IsyeriTelefon {get;set;}
        public string Elden { get; set; }
        public string Posta { get; set; }
        /// <summary>
        /// BeyannameKabulTarihi and BeyanKabulTarihi are independent properties, so setting one
        /// leaves the other unchanged.
        /// </summary>
        public DateTime? BeyannameKabulTarihi { get; set; }
        public DateTime? TahakkukFisiTarihi { get; set; }
        /// <summary>
        /// The slip number is numeric, so it reads 0 when unset, while the slip date beside it
        /// reads null.
        /// </summary>
        public Int64 TahakkukBisiNumarası { get; set; }
        public string GenelBeyan { get; set; }
        public string DegisiklikBeyani { get; set; }
        public Int64 MukellefSicilNo { get; set; }
        public String NufusaKayitliOlduguIl { get; set; }
        public String NufusaKayitliOlduguIlce { get; set; }
        public String Uyruk { get; set; }
    }
}
