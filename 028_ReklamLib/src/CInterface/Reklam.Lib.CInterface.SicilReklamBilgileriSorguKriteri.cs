/*
 * Query criteria and result holder for IReklamRapSicilReklamBilgileriSV, marked [Serializable] and
 * made only of auto-properties with no constructor. None of it is pre-initialized, unlike the
 * other types here: Istek and every string start null, the three dates start null, and the numbers
 * start at 0. Implementations must therefore handle null strings and a null Istek.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Xml.Serialization;

namespace Reklam.Lib.CInterface
{
    [Serializable()]
    public class SicilReklamBilgileriSorguKriteri
    {

        /// <summary>
        /// Nothing creates this instance, so it stays null unless the caller assigns it before
        /// sending.
        /// </summary>
        public ServisIstek Istek { get; set; }

        public long BslSicilKodu { get; set; }

        public string SicilAd { get; set; }

        public string SicilSoyad { get; set; }

        public long SicilTc { get; set; }

        public string SicilVergiNo { get; set; }

        public string SicilAdres { get; set; }

        public long BeyanAdresNo { get; set; }

        public Nullable<DateTime> BeyanTarihi { get; set; }

        public Nullable<DateTime> BeyanKabulTarihi { get; set; }

        public Nullable<DateTime> BeyanKabulBtsTarihi { get; set; }

        public string BeyanMahalleAdi { get; set; }

        public string ReklamAdi { get; set; }

        public string ReklamFiyatGrubuAdi { get; set; }

        public decimal ReklamEbat1 { get; set; }

        public decimal ReklamEbat2 { get; set; }

        public decimal ReklamToplamAlan { get; set; }

        public int ReklamYon { get; set; }

        public int ReklamAdet { get; set; }

        public decimal ToplamTahakkukTutari { get; set; }

        public decimal ToplamTahsilatTutari { get; set; }

        public decimal ToplamIptalTutari { get; set; }

        public decimal ToplamBakiyeTutari { get; set; }

        public int SicilKarsilastirma { get; set; }

    }



}
