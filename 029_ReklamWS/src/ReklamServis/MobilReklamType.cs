/*
 * Declares the request classes (…GType) and response classes (…CType) exchanged by MobilReklamSV,
 * plus the row classes (…CL) that fill response lists. Constructors start strings as "", numbers
 * at 0, lists and byte arrays empty, and nullable dates at DateTime.MinValue. A freshly built
 * object, such as the one MobilReklamSV returns after a failed login, therefore holds empty values
 * rather than nulls. Requests carry KullaniciKodu and KullaniciSifre for the login check, and
 * responses carry HataKodu and HataAciklama, where a positive HataKodu marks failure.
 */
using System;
using System.Collections.Generic;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// KullaniciOku sends this directly to MobilReklamCI.KullaniciDogrula, and every other
    /// MobilReklamSV method builds one from its request's KullaniciKodu and KullaniciSifre.
    /// </summary>
    public class KullaniciGType
    {
        public string Kodu { get; set; }
        public string Sifre { get; set; }

        public KullaniciGType()
        {
            Kodu = "";
            Sifre = "";
        }
    }

    /// <summary>
    /// This is the result of the login check. MobilReklamSV reads only HataKodu, HataAciklama and
    /// SicilTanitimYetkisiVarmi from it, while KullaniciOku hands it to the caller whole.
    /// </summary>
    public class KullaniciCType
    {
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }
        /// <summary>
        /// This int is used as a flag: SicilKayit refuses with code 13 when it is 0 and accepts any
        /// other value.
        /// </summary>
        public int SicilTanitimYetkisiVarmi { get; set; }
        public string BelediyeAdi { get; set; }
        public string KullaniciAdi { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public KullaniciCType()
        {
            KullaniciKodu = "";
            KullaniciSifre = "";
            SicilTanitimYetkisiVarmi = 0;
            BelediyeAdi = "";
            KullaniciAdi = "";
            HataKodu = 0;
            HataAciklama = "";
        }
    }

    /// <summary>
    /// It serves both SicilOku and SicilKayit, so search fields, record fields and credentials sit
    /// together in one request.
    /// </summary>
    public class SicilGType
    {
        public long SicilKodu { get; set; }
        public string SicilAdi { get; set; }
        public string SicilSoyadi { get; set; }
        public long TcKimlikNo { get; set; }
        /// <summary>
        /// SicilVergiNo is text here but a long in SicilBilgileriCL, so moving a value between the
        /// two needs a conversion.
        /// </summary>
        public string SicilVergiNo { get; set; }
        public string SicilUnvani { get; set; }
        public string TelefonNo { get; set; }
        public int AramaTipi { get; set; }
        /// <summary>
        /// This is not assigned in the constructor, but as an int it still starts at 0.
        /// </summary>
        public int IslemTipi { get; set; }
        public long MukellefTipi { get; set; }
        public long SicilGrubu { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public SicilGType()
        {
            SicilKodu = 0;
            SicilAdi = "";
            SicilSoyadi = "";
            TcKimlikNo = 0;
            SicilVergiNo = "";
            SicilUnvani = "";
            TelefonNo = "";
            KullaniciKodu = "";
            KullaniciSifre = "";
            AramaTipi = 0;
            MukellefTipi = 0;
            SicilGrubu = 0;
        }
    }

    /// <summary>
    /// On a failed login, MobilReklamSV returns this with an empty SicilBlgileriList and only the
    /// error fields set.
    /// </summary>
    public class SicilCType
    {
        public List<SicilBilgileriCL> SicilBlgileriList { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public SicilCType()
        {
            SicilBlgileriList = new List<SicilBilgileriCL>();
            HataKodu = 0;
            HataAciklama = "";
        }
    }

    /// <summary>
    /// This is one row of SicilCType.SicilBlgileriList as filled by MobilReklamCI.
    /// </summary>
    public class SicilBilgileriCL
    {
        public long SicilId { get; set; }
        public long SicilKodu { get; set; }
        public string SicilAdi { get; set; }
        public string SicilSoyadi { get; set; }
        public string TelefonNo { get; set; }
        public long TcKimlikNo { get; set; }
        public long SicilVergiNo { get; set; }
        public string SicilUnvani { get; set; }
        public long MukellefTipi { get; set; }
        public long SicilGrubu { get; set; }

        public SicilBilgileriCL()
        {
            SicilId = 0;
            SicilKodu = 0;
            SicilAdi = "";
            SicilSoyadi = "";
            TelefonNo = "";
            TcKimlikNo = 0;
            SicilVergiNo = 0;
            SicilUnvani = "";
            MukellefTipi = 0;
            SicilGrubu = 0;
        }
    }

    /// <summary>
    /// This is the row type of SicilAcilisYuklemeCType.SicilGrupList, with the same Id, Kodu and
    /// Adi shape as BolgeCL.
    /// </summary>
    public class SicilGrupCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }

        public SicilGrupCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
        }
    }

    public class SicilAcilisYuklemeGType
    {
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public SicilAcilisYuklemeGType()
        {
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }

    /// <summary>
    /// MaxSicilKodu 0 and an empty SicilGrupList are what the caller sees when the login check
    /// fails.
    /// </summary>
    public class SicilAcilisYuklemeCType
    {
        public long MaxSicilKodu { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }
        public List<SicilGrupCL> SicilGrupList { get; set; }

        public SicilAcilisYuklemeCType()
        {
            MaxSicilKodu = 0;
            SicilGrupList = new List<SicilGrupCL>();
            HataKodu = 0;
            HataAciklama = "";
        }
    }

    /// <summary>
    /// BeyanOku and BeyanKayit share this type, and every key starts at 0, so a caller that sets
    /// none sends zero ids.
    /// </summary>
    public class BeyanGType
    {
        public long BeyanId { get; set; }
        public long BolgeId { get; set; }
        public long SicilBeyanSira { get; set; }
        public long BagimsizBolumId { get; set; }
        public long SicilKodu { get; set; }
        public string YerKontAciklama { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public BeyanGType()
        {
            BeyanId = 0;
            BolgeId = 0;
            SicilBeyanSira = 0;
            BagimsizBolumId = 0;
            SicilKodu = 0;
            YerKontAciklama = "";
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }

    /// <summary>
    /// BeyanVarMi starts false and Beyanlar empty, and both stay that way when MobilReklamSV stops
    /// at the login check.
    /// </summary>
    public class BeyanCType
    {
        public bool BeyanVarMi { get; set; }
        public List<BeyanDonusBilgileriCL> Beyanlar { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public BeyanCType()
        {
            BeyanVarMi = false;
            Beyanlar = new List<BeyanDonusBilgileriCL>();
            HataKodu = 0;
            HataAciklama = "";
        }
    }

    public class BeyanDonusBilgileriCL
    {
        public long BeyanId { get; set; }
        public string BeyanAdresi { get; set; }
        public string AktifMi { get; set; }
        public string YerKontAciklama { get; set; }
        public string YerKontEdildiMi { get; set; }
        public DateTime? YerKontTarihi { get; set; }
        public long AdresNo { get; set; }
        public long BeyanSira { get; set; }
        public long BolgeId { get; set; }

        public BeyanDonusBilgileriCL()
        {
            BeyanId = 0;
            BeyanAdresi = "";
            AktifMi = "";
            YerKontAciklama = "";
            YerKontEdildiMi = "";
            // YerKontTarihi is nullable, yet it starts as new DateTime(), which is
            // DateTime.MinValue, so an unfilled row reports that value rather than null.
            YerKontTarihi = new DateTime();
            AdresNo = 0;
            BeyanSira = 0;
            BolgeId = 0;
        }
    }

    public class BeyanAcilisYuklemeGType
    {
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public BeyanAcilisYuklemeGType()
        {
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }

    /// <summary>
    /// BolgeList holds BolgeCL rows and stays empty on a failed login.
    /// </summary>
    public class BeyanAcilisYuklemeCType
    {
        public List<BolgeCL> BolgeList { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public BeyanAcilisYuklemeCType()
        {
            BolgeList = new List<BolgeCL>();
            HataKodu = 0;
            HataAciklama = "";
        }
    }

    public class OkuBeyanSiraGType
    {
        public long SicilKodu { get; set; }
        public long BolgeId { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public OkuBeyanSiraGType()
        {
            SicilKodu = 0;
            BolgeId = 0;
            KullaniciKodu = "";
            KullaniciSifre = "";
        }
    }

    /// <summary>
    /// SonBeyanSira starts at 0, which is also what the caller gets when the login check fails.
    /// </summary>
    public class OkuBeyanSiraCType
    {
        public long SonBeyanSira { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public OkuBeyanSiraCType()
        {
            SonBeyanSira = 0;
            HataKodu = 0;
            HataAciklama = "";
        }
    }

    public class BolgeCL
    {
        public long Id { get; set; }
        public long Kodu { get; set; }
        public string Adi { get; set; }

        public BolgeCL()
        {
            Id = 0;
            Kodu = 0;
            Adi = "";
        }
    }

    /// <summary>
    /// ReklamOku and ReklamKayit share this type. Ebat1, Ebat2, MuafAlan, Yuvarlama and the three
    /// area fields are decimal, so they hold base-10 values without binary rounding.
    /// </summary>
    public class ReklamGType
    {
        public long ReklamId { get; set; }
        public long BeyanId { get; set; }
        public long ReklamSira { get; set; }
        public long FiyatGrubuId { get; set; }
        public long VergiKalemiId { get; set; }
        public string ReklamAciklama { get; set; }
        public decimal Ebat1 { get; set; }
        public decimal Ebat2 { get; set; }
        public int Yon { get; set; }
        public decimal MuafAlan { get; set; }
        public decimal Yuvarlama { get; set; }
        public decimal HesaplananAlan { get; set; }
        public decimal ReklamAlani { get; set; }
        public decimal ToplamAlan { get; set; }
        public DateTime? AsilisTarihi { get; set; }
        public byte[] ReklamGoruntusu { get; set; }
        public bool TahakkukVarMi { get; set; }
        public string KullaniciKodu { get; set; }
        public string KullaniciSifre { get; set; }

        public ReklamGType()
        {
            ReklamId = 0;
            BeyanId = 0;
            ReklamSira = 0;
            FiyatGrubuId = 0;
            VergiKalemiId = 0;
            Ebat1 = 0;
            Ebat2 = 0;
            Yon = 0;
            MuafAlan = 0;
            Yuvarlama = 0;
            HesaplananAlan = 0;
            ReklamAlani = 0;
            ToplamAlan = 0;
            ReklamAciklama = "";
            KullaniciKodu = "";
            KullaniciSifre = "";
            // AsilisTarihi, though nullable, starts at DateTime.MinValue, as YerKontTarihi does.
            AsilisTarihi = new DateTime();
            // ReklamGoruntusu starts as a zero-length array, so a new object has Length 0 here
            // instead of a null reference.
            ReklamGoruntusu = new byte[0];
            TahakkukVarMi = false;
        }
    }

    /// <summary>
    /// On a failed login, the caller gets ReklamVarMi false with an empty Reklamlar list and the
    /// error fields set.
    /// </summary>
    public class ReklamCType
    {
        public bool ReklamVarMi { get; set; }
        public List<ReklamDonusBilgileriCL> Reklamlar { get; set; }
        public int HataKodu { get; set; }
        public string HataAciklama { get; set; }

        public ReklamCType()
        {
            ReklamVarMi = false;
            Reklamlar = new List<ReklamDonusBilgileriCL>();
            HataKodu = 0;
            HataAciklama = "";
        }
    }
}
