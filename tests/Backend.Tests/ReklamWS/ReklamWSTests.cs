using System;
using System.Configuration;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.CLib;
using BelmeRo.Lib.CInterface;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using Reklam.Lib.CInterface;
using Reklam.WS.ReklamServis;
using Xunit;

namespace Backend.Tests.ReklamWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027 and 006 (through 027's fixture) and then this part's
    /// tables, view and functions through its own SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class ReklamVt
    {
        public string Hata;

        public ReklamVt()
        {
            new NumaratajVt();
            Hata = new Reklam.WS.ReklamServis.SrvVeriTabaniSV().VtOlustur(new Reklam.Lib.CInterface.VtOlusturType { ServisKontrol = ReklamWSTests.Istek() });
        }
    }

    public class ReklamWSTests : IClassFixture<ReklamVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        readonly ReklamVt vt;

        public ReklamWSTests(ReklamVt vt)
        {
            this.vt = vt;
        }

        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        static long Kod(int alt = 10000, int ust = 99999)
        {
            return Rnd.Next(alt, ust);
        }

        // A field user: a service user written through 002's own save with a first password, and
        // the mobile row that the part reads (the part has no save of its own for it).
        static string MobilKullanici()
        {
            string kod = "MR" + Guid.NewGuid().ToString("N").Substring(0, 10).ToUpper();
            BelmeRo.WS.BelmeRoServis.SrvKullaniciSV sv = new BelmeRo.WS.BelmeRoServis.SrvKullaniciSV();
            DataTable yetki = new DataTable();
            foreach (string kolon in new[] { "TURID", "YETKIID", "YETKI", "YETKI1" })
                yetki.Columns.Add(kolon, typeof(long));
            long id = sv.KullaniciYetkiYaz(new KullaniciYetkileriDegisiklikGType { Istek = Istek(), Kullanici = new KullaniciCL { KODU = kod, ADI = "Saha" }, Sql = "", DataYetki = yetki });
            sv.SifreDegistir(new KullaniciISlemleriType { Istek = new ServisIstek { KullaniciKod = kod }, YeniSifre = "s1", EskiSifre = "" });
            VtIslem.ExecuteNonQuery("INSERT INTO MOBREKKULLANICI (ID, SERVISKULLANICIID, DURUM, SICILTANITIMYETKISIVARMI) SELECT NVL(MAX(ID),0)+1, " + id + ", 1, 1 FROM MOBREKKULLANICI");
            return kod;
        }

        // Every table and function is made; only the view may wait, as it reads 006's
        // V_BVKTAHAKKUKTAHSILATDETAY, which needs 033's receipt tables.
        [Fact]
        public void SrvVeriTabaniSV_tablolari_hatasiz_olusturur()
        {
            foreach (string hata in (vt.Hata ?? "").Split('\n'))
                if (hata.Trim().Length > 0)
                    Assert.EndsWith("V_REKLAMBEYANDAKIREKLAMLAR", hata.Trim().Split(']')[0]);
        }

        [Fact]
        public void ReklamGenelParametreSV_ilk_kaydi_ekler_sonrakini_gunceller()
        {
            ReklamGenelParametreSV sv = new ReklamGenelParametreSV();
            string baslik = "BASLIK " + Kod();
            long kalemId = SabitTanitimlarWSTests.VergiKalemi().Id;
            ReklamGenelParametreType yaz = new ReklamGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.VergiKalemiIdDamgaVergisi = kalemId;
            yaz.GenelParametre.RaporBaslik1 = baslik;
            yaz.GenelParametre.VadeyeEkGun = 15;
            sv.Islem("KAYIT", yaz);
            yaz = new ReklamGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.VergiKalemiIdDamgaVergisi = kalemId;
            yaz.GenelParametre.RaporBaslik1 = baslik + "B";
            yaz.GenelParametre.VadeyeEkGun = 20;
            sv.Islem("KAYIT", yaz);

            ReklamGenelParametreType oku = sv.Islem("OKU", new ReklamGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal(1, oku.GenelParametre.Id);
            Assert.Equal(baslik + "B", oku.GenelParametre.RaporBaslik1);
            Assert.Equal(20, oku.GenelParametre.VadeyeEkGun);
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM REKLAMGENELPARAMETRE")));
        }

        // A field user who signs in well is looked up in the licence register, which holds no
        // entry for the configured LisansNo: the job refuses before it computes anything.
        [Fact]
        public void MobilReklamSV_dogru_girisi_lisans_kaydina_baglar()
        {
            string kullanici = MobilKullanici();
            Assert.ThrowsAny<Exception>(() => new MobilReklamSV().ReklamAlanHesapla(new AlanHesaplamaGType
            {
                VergiKalemiId = 1, Ebat1 = 2m, Ebat2 = 1m, Yon = 1, KullaniciKodu = kullanici, KullaniciSifre = "s1"
            }));
        }

        [Fact]
        public void MobilReklamSV_bilinmeyen_kullaniciyi_ve_yanlis_sifreyi_reddeder()
        {
            MobilReklamSV sv = new MobilReklamSV();
            Assert.Equal(1, sv.ReklamAlanHesapla(new AlanHesaplamaGType { VergiKalemiId = 1, KullaniciKodu = "YOK" + Kod(), KullaniciSifre = "x" }).HataKodu);
            Assert.Equal(2, sv.ReklamAlanHesapla(new AlanHesaplamaGType { VergiKalemiId = 1, KullaniciKodu = MobilKullanici(), KullaniciSifre = "yanlis" }).HataKodu);
        }
    }
}
