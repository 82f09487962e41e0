/*
 * Defines six plain data classes that have no behavior and share no state. None of them computes
 * amounts, validates input or touches storage. Constructors and initializers set the starting
 * values, so strings read as empty rather than null. Properties they skip keep the default for
 * their type.
 */
using System;
using Kent.Common;


namespace Tahsilat.Lib.EMobil.Lib
{
    /// <summary>
    /// Properties only: Tutar, Kdv and Toplam are not derived from BirimFiyat, Matrah or Sayisi
    /// here, so callers fill in each one.
    /// </summary>
    public class ECihazHayvanPazariThkThsCL
    {
        /// <summary>
        /// These assignments repeat the type defaults. Tutar, Kdv, Toplam, VergiKalemiId and both
        /// dates are not set here, so they read 0 or null.
        /// </summary>
        public ECihazHayvanPazariThkThsCL()
        {
            Id = 0;

            BirimFiyat = 0;
            Matrah = 0;

            Sayisi = 0;
            Yili = 0;
            Donemi = 0;

            VarMi = false;
        }


        public long Id { get; set; }
        public DateTime? BeyanTarihi { get; set; }

        public decimal BirimFiyat { get; set; }
        public decimal Matrah { get; set; }
        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }

        public int Sayisi { get; set; }
        public int Yili { get; set; }
        public int Donemi { get; set; }

        public long VergiKalemiId { get; set; }
        public DateTime? VadeTarihi { get; set; }

        /// <summary>
        /// Starts false, and nothing in this class changes it.
        /// </summary>
        public bool VarMi { get; set; }
    }

    /// <summary>
    /// Same shape as the previous class plus Carpan, Bolen and TaksitSayisi. No arithmetic here
    /// uses them, and Bolen starts at 0.
    /// </summary>
    public class ECihazSahaIsgaliyeThkThsCL
    {
        /// <summary>
        /// TaksitSayisi, Tutar, Kdv, Toplam and both dates are not assigned here and keep their
        /// defaults.
        /// </summary>
        public ECihazSahaIsgaliyeThkThsCL()
        {
            Id = 0;

            Carpan = 0;
            Bolen = 0;
            BirimFiyat = 0;
            Matrah = 0;

            Sayisi = 0;
            Yili = 0;
            Donemi = 0;

            VarMi = false;
        }

        public long Id { get; set; }
        public DateTime? BeyanTarihi { get; set; }

        public int Carpan { get; set; }
        public int Bolen { get; set; }
        public decimal BirimFiyat { get; set; }
        public decimal Matrah { get; set; }

        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Toplam { get; set; }

        public int Sayisi { get; set; }
        public int Yili { get; set; }
        public int Donemi { get; set; }

        public int TaksitSayisi { get; set; }
        public DateTime? VadeTarihi { get; set; }

        public bool VarMi { get; set; }
    }

    public class EMobilMakbuzOzetCL
    {
        /// <summary>
        /// Strings start empty and TahsilatTarihi starts null, so a fresh instance reads as blank
        /// without null strings.
        /// </summary>
        public EMobilMakbuzOzetCL()
        {
            VezneAdi = "";

            MakbuzId = 0;

            MakbuzYili = 0;
            MakbuzNo = 0;
            MakbuzSeri = "";
            AdSoyad = "";

            IslemNo = "";
            TahsilatReferansNo = "";
            TahsilatTarihi = null;

            Tutar = 0;
            Gecikme = 0;
            Toplam = 0;

            IptalEdildiMi = false;
        }

        public string VezneAdi { get; set; }

        public long MakbuzId { get; set; }
        public int MakbuzYili { get; set; }
        public long MakbuzNo { get; set; }
        public string MakbuzSeri { get; set; }
        public string AdSoyad { get; set; }

        /// <summary>
        /// IslemNo is a string here, while BvkTahsilatIadeBaslikCL holds IslemNo as a long, so
        /// moving values between them needs a conversion.
        /// </summary>
        public string IslemNo { get; set; }
        public string TahsilatReferansNo { get; set; }

        public DateTime? TahsilatTarihi { get; set; }

        public decimal Tutar { get; set; }
        public decimal Gecikme { get; set; }
        public decimal Toplam { get; set; }

        public bool IptalEdildiMi { get; set; }

    }

    public class EMobilSicilBorcDetayCL
    {
        /// <summary>
        /// Every string here starts empty and every number starts at 0.
        /// </summary>
        public EMobilSicilBorcDetayCL()
        {
            BeyanId = 0;
            BeyanSira = 0;

            SicilBeyanSira = 0;
            BorcId = 0;
            TahakkukDetayId = 0;

            BorcBolumTipi = 0;
            BeyanTipi = 0;
            BeyanTipiAdi = "";

            DonemBorcYili = 0;
            DonemBorcTaksit = 0;

            Aciklama = "";

            VergiId = 0;
            VergiAdi = "";            
            // SonOdemeTarihi is not nullable, so an instance that is never given a date reads
            // 1900-01-01, not null or DateTime.MinValue.
            SonOdemeTarihi = new DateTime(1900, 1, 1);
            Tutar = 0;
            Kdv = 0;
            Borc = 0;
            Gecikme = 0;
            Toplam = 0;

            BorcunAdresi = "";
            BorcunMahDisIcKapiAdres = "";

            AboneKodu = 0;
            SuEndexId = 0;
        }

        public long BorcId { get; set; }
        public long BeyanId { get; set; }
        public long TahakkukDetayId { get; set; }

        public int BorcBolumTipi { get; set; }
        /// <summary>
        /// BeyanSira and SicilBeyanSira are long here but int in EMobilSicilBorcSorguCL, so copying
        /// from this class into that one needs an explicit narrowing cast.
        /// </summary>
        public long BeyanSira { get; set; }
        public long SicilBeyanSira { get; set; }

        public long AboneKodu { get; set; }
        public long SuEndexId { get; set; }

        public int BeyanTipi { get; set; }
        public string BeyanTipiAdi { get; set; }
        
        public int DonemBorcYili { get; set; }
        public int DonemBorcTaksit { get; set; }
        
        public string Aciklama { get; set; }
        
        public long VergiId { get; set; }
        public string VergiAdi { get; set; }
        public DateTime SonOdemeTarihi { get; set; }

        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Borc { get; set; }
        public decimal Gecikme { get; set; }
        public decimal Toplam { get; set; }
        
        public string BorcunAdresi { get; set; }
        public string BorcunMahDisIcKapiAdres { get; set; }
    }

    public class EMobilSicilBorcSecilenCL
    {
        /// <summary>
        /// Tutar and Kdv are not assigned here and stay at the decimal default of 0.
        /// </summary>
        public EMobilSicilBorcSecilenCL()
        {
            BorcId = 0;
            TahakukDetayId = 0;

            Borc = 0;
            Gecikme = 0;
            Toplam = 0;
        }

        public long BorcId { get; set; }
        /// <summary>
        /// Spelled TahakukDetayId, unlike TahakkukDetayId in the other debt classes, so matching
        /// properties by name will not pair these two.
        /// </summary>
        public long TahakukDetayId { get; set; }

        public decimal Tutar { get; set; }
        public decimal Kdv { get; set; }
        public decimal Borc { get; set; }
        public decimal Gecikme { get; set; }
        public decimal Toplam { get; set; }
    }

    /// <summary>
    /// Mixes auto-properties with initializers and properties over explicit fields. Both kinds are
    /// plain get and set, with none of the column tracking BvkTahsilatIadeBaslikCL uses for SQL.
    /// </summary>
    public class EMobilSicilBorcSorguCL
    {
        private DateTime? _vadeTarihi = null;
        private DateTime? _sorguTarihi = null;

        private decimal _tutar = 0;
        private decimal _kdv = 0;
        private decimal _toplam = 0;
        private decimal _gecikme = 0;
        private decimal _hesaplananGecikme = 0;
        private decimal _sonucToplam = 0;

        private decimal _indirimOncesiTutar = 0;
        private decimal _indirimOncesiKdv = 0;
        private decimal _indirimOncesiToplam = 0;

        private DateTime? _ilkKayitTarihi = null;
        private DateTime? _sonKayitTarihi = null;

        public long Id { get; set; } = 0;

        public bool KayitVarMi { get; set; } = false;
        public string SonucAciklama { get; set; } = "";

        public long SicilKodu { get; set; } = 0;
        public long KurumKodu { get; set; } = 0;
        public string IslemNo { get; set; } = "";

        public long SicilId { get; set; } = 0;
        public long BeyanId { get; set; } = 0;
        public int BeyanSira { get; set; } = 0;
        public int SicilBeyanSira { get; set; } = 0;
        public int BolumTipi { get; set; } = 0;
        public string BolumTipiAdi { get; set; } = "";
        public int BeyanTipi { get; set; } = 0;
        public string BeyanTipiAdi { get; set; } = "";

        public long TahakkukDetayId { get; set; } = 0;

        public int VadeYili { get; set; } = 0;
        public DateTime? VadeTarihi
        {
            get { return _vadeTarihi; }
            set { _vadeTarihi = value; }
        }

        public DateTime? SorguTarihi
        {
            get { return _sorguTarihi; }
            set { _sorguTarihi = value; }
        }

        public string Aciklama { get; set; } = "";

        public string VergiAdi { get; set; } = "";

        public long VergiKalemiId { get; set; } = 0;

        public int TaksitNo { get; set; } = 0;
        public int EmlakBorcSekli { get; set; } = 0;


        public string BeyanAdresi { get; set; } = "";

        public decimal Tutar
        {
            get { return _tutar; }
            set { _tutar = value; }
        }

        public decimal Kdv
        {
            get { return _kdv; }
            set { _kdv = value; }
        }

        public decimal Toplam
        {
            get { return _toplam; }
            set { _toplam = value; }
        }

        public decimal Gecikme
        {
            get { return _gecikme; }
            set { _gecikme = value; }
        }

        /// <summary>
        /// HesaplananGecikme is kept apart from Gecikme, and SonucToplam is not computed from
        /// either here.
        /// </summary>
        public decimal HesaplananGecikme
        {
            get { return _hesaplananGecikme; }
            set { _hesaplananGecikme = value; }
        }

        public decimal SonucToplam
        {
            get { return _sonucToplam; }
            set { _sonucToplam = value; }
        }

        public long AboneKodu { get; set; } = 0;
        public long SuEndexId { get; set; } = 0;

        /// <summary>
        /// An int rather than a bool, starting at 0. The IndirimOncesi amounts below are stored
        /// separately and are not derived from Tutar, Kdv or Toplam.
        /// </summary>
        public int IndirimVarmi { get; set; } = 0;

        public decimal IndirimOncesiTutar
        {
            get { return _indirimOncesiTutar; }
            set { _indirimOncesiTutar = value; }
        }

        public decimal IndirimOncesiKdv
        {
            get { return _indirimOncesiKdv; }
            set { _indirimOncesiKdv = value; }
        }

        public decimal IndirimOncesiToplam
        {
            get { return _indirimOncesiToplam; }
            set { _indirimOncesiToplam = value; }
        }

        public long IlkKayitKullaniciId { get; set; } = 0;

        public long SonKayitKullaniciId { get; set; } = 0;

        public DateTime? IlkKayitTarihi
        {
            get { return _ilkKayitTarihi; }
            set { _ilkKayitTarihi = value; }
        }

        public DateTime? SonKayitTarihi
        {
            get { return _sonKayitTarihi; }
            set { _sonKayitTarihi = value; }
        }

        public long LinkId { get; set; } = 0;

        /// <summary>
        /// Field and property initializers run before this body, so every property already holds
        /// its starting value when Id is assigned here.
        /// </summary>
        public EMobilSicilBorcSorguCL()
        {
            Id = 0;
        }
    }
}
