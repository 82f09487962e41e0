using System;
using System.Collections.Generic;
using BireyKurum.Lib.CLib;
using SabitTanitimlar.Lib.CLib;


namespace BireyKurum.Lib.CInterface
{
    /// <summary>
    /// In field names, Bsl is the start and Bts is the end of a range.
    /// </summary>
    [System.Serializable]
    public class BvkMuhasebeListesiSorguType
    {
        public DateTime? BslTahakkukTarihiOnceki { get; set; }
        public DateTime? BslTahakkukTarihi { get; set; }
        public DateTime? BtsTahakkukTarihi { get; set; }
        public DateTime? BslIptalTarihi { get; set; }
        public DateTime? BtsIptalTarihi { get; set; }
        public DateTime? BslVadeTarihi { get; set; }
        public DateTime? BtsVadeTarihi { get; set; }
        public DateTime? BslTahsilatTarihi { get; set; }
        public DateTime? BtsTahsilatTarihi { get; set; }
        public DateTime? RaporTarihi { get; set; }

        /// <summary>
        /// The numbers in the trailing comments give each field's position in the criteria.
        /// </summary>
        public string BslButceKodu { set; get; } //2 BSL bütçe kodu
        public string BtsButceKodu { set; get; } //3 BTS bütçe kodu
        public string BslVergiKalemiButceKodu { set; get; } //4 BSL vergi kalem bütçe kodu
        public string BtsVergiKalemiButceKodu { set; get; } //5 BTS vergi kalem bütçe kodu
        public long BslSicilKodu { set; get; } //6 BSL aranan sicil kodu
        public long BtsSicilKodu { set; get; } //7 BTS aranan sicil kodu
        public string SicilAdi { set; get; } //8 Sicil adı
        public int Yil { set; get; } //9 Yıl aranıyor
        public int Clientmi { set; get; } //10 Client tablosu
        public int RaporTipi { set; get; } //11
        public int IptalTipi { set; get; } //12 İptal kalda buradaki alan dikkate alınıyor
        public string BolumTipi { set; get; } //13
        /// <summary>
        /// VergiTuru is text, so a caller passes the code as a string, for example "2".
        /// </summary>
        public string VergiTuru { get; set; } //14 2 = Beyan BSL (BvkRapPlan), 3 = Beyan BTS (BvkBeyan) 6 = Emlak Müklükiyet Vergisi (ORTAK)
        public string ButceKodu { set; get; } //15 Bütçe kodu aranıyor
        public long BolgeId { set; get; } //16 Bolge ID seçiliyor
        public SbtButceKoduCL ButceKoduCL = new SbtButceKoduCL();
        public ClientBilgisiCL clientBilgisiCL = new ClientBilgisiCL();
        public List<SabitTanitimlar.Lib.CLib.SbtBolgeCL> BolgeListe = new List<SabitTanitimlar.Lib.CLib.SbtBolgeCL>();
        public System.Data.DataSet Data = new System.Data.DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        /// <summary>
        /// The properties get no defaults here, so strings stay null and dates stay null until a
        /// caller sets them.
        /// </summary>
        public BvkMuhasebeListesiSorguType()
        {
        }
    }

    /// <summary>
    /// Every property here is an auto-property without a default, so strings and Istek start as
    /// null.
    /// </summary>
    [System.Serializable]
    public class TahakkukListesiSorguKriteri
    {
        public BelmeRo.Lib.CIstek.ServisIstek Istek { set; get; } //0
        public long BslSicilKodu { set; get; } //1 BSL aranan sicil kodu
        public long BtsSicilKodu { set; get; } //2 BTS aranan sicil kodu
        public long SicilSayisi { set; get; } //3 Aranan sicil sayısı
        public DateTime? BslTahakkukTarihi { set; get; } //4  BSL tahakkuk Tarihlerii
        public DateTime? BtsTahakkukTarihi { set; get; } //5  bts tahakkuk Tarihlerii
        public DateTime? BslVadeTarihi { set; get; } //6  Vade tarihleri
        public DateTime? BtsVadeTarihi { set; get; } //7  Vade tarihleri
        public DateTime? BslIptalTarihi { set; get; } //8  İptal tarihleri
        public DateTime? BtsIptalTarihi { set; get; } //9  İptal tarihleri
        public DateTime? BslTahsilatTarihi { set; get; } //10  tahsilat tarihleri
        public DateTime? BtsTahsilatTarihi { set; get; } //11  tahsilat tarihleri
        public int GecikmeliMi { set; get; } //12 gecikmeyi işaretle
        public long BslVergiKalemi { set; get; } //13 BSL aranan vergi kalemi id
        public long BtsVergiKalemi { set; get; } //14 BTS aranan vergi kalemi id
        public string BslButceKodu { set; get; } //15 BSL aranan bütçe kodu
        public string BtsButceKodu { set; get; } //16 BTS aranan bütçe kodu
        /// <summary>
        /// VergiGrubu packs several group codes into one string with commas between them.
        /// </summary>
        public string VergiGrubu { set; get; } //17 Vergi grupları (virgülle ayrılmış)
        public string BolumTipi { set; get; } //18 bölüm tipi kodu
        public string BeyanTipi { set; get; } //19 Beyan  tipi kodu
        public string OdemeSekli { set; get; } //20 Ödeme şekli
        public string MahalleIdler { set; get; } //21 Seçilen Mahalleler
        public string CsbmIdler { set; get; } //22 Seçilen Csbm Kodları
        public int RaporTipi { set; get; } //23 Rapor hangi listede üretilecek
        public int TaksitSayisi { set; get; } //24 Taksit Sayısı
        public int OnayDurumu { set; get; } //25 Beyan onay Tipi
        public int BankaId { set; get; } //26 Banka Kodu (muh fişi üretiminde kullanılır)
        public int IptalTipi { set; get; } //27 İptal beyanmı
        public int IptalDurumu { set; get; } //28 Listemeşmi
        /// <summary>
        /// BslBorcLimiti and BtsBorcLimiti bound a debt range, and both start at zero unless a
        /// caller sets them.
        /// </summary>
        public decimal BslBorcLimiti { set; get; } //29
        public decimal BtsBorcLimiti { set; get; } //30
        public int BolgeId { set; get; } //31
        public int SicilGrubuId { set; get; } //32

        public decimal BslTahsilatTutari { set; get; } //33 bsl tahsilat tutarı
        public decimal BtsTahsilatTutari { set; get; } //34 bts tahsilat tutarı
        public string Kasa { set; get; } //35 Tahsilata göre aranıyor
        public string Vezne { set; get; } //36 Tahsilata göre aranıyor
    }
}
