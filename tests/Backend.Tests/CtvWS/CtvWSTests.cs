using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.EmlakWS;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Ctv.Lib.CInterface;
using Ctv.Lib.CLib;
using Ctv.Lib.Lib.EMobil.Type;
using Ctv.WS.CtvServis;
using Xunit;

namespace Backend.Tests.CtvWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 027, 006 and 014 (through 014's fixture; the property
    /// search reads 014's view) and then this part's tables and view through its own
    /// SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class CtvVt
    {
        public string Hata;

        public CtvVt()
        {
            new EmlakVt();
            Hata = new Ctv.WS.CtvServis.SrvVeriTabaniSV().VtOlustur(new Ctv.Lib.CInterface.VtOlusturType { ServisKontrol = CtvWSTests.Istek() });
        }
    }

    public class CtvWSTests : IClassFixture<CtvVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();

        public CtvWSTests(CtvVt vt)
        {
        }

        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        static long Kod()
        {
            return Rnd.Next(10000, 99999);
        }

        static CtvYetkiCL Yetki(long kullaniciId, int duzeltme, int fark, int ikiYil)
        {
            return new CtvYetkiCL { KullaniciId = kullaniciId, Beyanduzeltme = duzeltme, FarkTahakkukVarmı = fark, IkiyilarasiTahakkukVarmı = ikiYil };
        }

        static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 800000000L + Rnd.Next(1, 99999999));
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "CTV");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MUKELLEF");
            BvkSicilCL sicil = new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
            Assert.True(sicil.Id > 0);
            return sicil;
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_ve_gorunumu_olusturur()
        {
            foreach (string ad in new[] { "CTVGENELPARAMETRE", "BVKBEYANDETAYCTV", "CTVYETKI", "V_CTVBEYAN" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad);
        }

        [Fact]
        public void CtvGenelParametreSV_kaydeder_ve_vergi_kalemiyle_okur()
        {
            // The module's tax item has the fixed id 50 (CtvGenelParametreCL.VergiKalemiIdCtv).
            SabitTanitimlarWSTests.SabitVergiKalemleri();
            CtvGenelParametreSV sv = new CtvGenelParametreSV();
            string baslik = "CTV " + Kod();
            CtvGenelParametreType yaz = new CtvGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.RaporBaslik1 = baslik;
            yaz.GenelParametre.Tahakkukiptalmi = 1;
            sv.Islem("KAYIT", yaz);

            CtvGenelParametreType oku = sv.Islem("OKU", new CtvGenelParametreType { ServisKontrol = Istek() });
            Assert.True(oku.GenelParametre.KayitVarmi);
            Assert.Equal(baslik, oku.GenelParametre.RaporBaslik1);
            Assert.Equal(1, oku.GenelParametre.Tahakkukiptalmi);
            Assert.Equal(50, oku.VergiKalemi.Id);
            Assert.Null(sv.Islem("SIL", new CtvGenelParametreType { ServisKontrol = Istek() }));
        }

        // Kayit replaces the whole table: a user saved twice keeps one row, with the last flags.
        [Fact]
        public void CtvYetkiSV_kaydi_tabloyu_yeniler_ve_kullanici_basina_bir_satir_yazar()
        {
            CtvYetkiSV sv = new CtvYetkiSV();
            sv.Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 0, 0, 0) } });
            sv.Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 1, 0, 1), Yetki(0, 1, 1, 1) } });

            DataTable dt = VtIslem.ExecuteReader("SELECT * FROM CTVYETKI");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(1L, Convert.ToInt64(dt.Rows[0]["SERVISKULLANICIID"]));
            Assert.Equal(1, Convert.ToInt32(dt.Rows[0]["BEYANDUZETME"]));
            Assert.Equal(0, Convert.ToInt32(dt.Rows[0]["FARKTAHAKKUKVARMI"]));
            Assert.Equal(1, Convert.ToInt32(dt.Rows[0]["IKIYILARASITAHAKKUKVARMI"]));
            Assert.Equal("CTVYETKI", sv.BeyanTipiOku(new CtvYetiType { ServisKontrol = Istek() }).Data.Tables[0].TableName);
        }

        [Fact]
        public void CtvBeyanTahakkukSV_sabitleri_ve_kullanicinin_yetkisini_yukler()
        {
            new CtvYetkiSV().Kayit(new CtvYetiType { ServisKontrol = Istek(), Liste = new List<CtvYetkiCL> { Yetki(1, 1, 1, 0) } });
            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().SabitYukleme(new CtvBeyanTahakkukType { ServisKontrol = Istek(), BeyanTipi = 8 });
            Assert.Equal(5, sonuc.Data.Tables.Count);
            Assert.True(sonuc.CtvYetki.KayitVarmi);
            Assert.Equal(1, sonuc.CtvYetki.FarkTahakkukVarmı);
            Assert.Equal(0, sonuc.CtvYetki.IkiyilarasiTahakkukVarmı);
        }

        [Fact]
        public void CtvBeyanTahakkukSV_sicili_ve_aktif_pasif_beyan_sayilarini_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            CtvBeyanTahakkukType sonuc = new CtvBeyanTahakkukSV().SicilBeyanSira(new CtvBeyanTahakkukType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, BeyanTipi = 8, SicilBeyanSira = 1 });
            Assert.Equal(sicil.Id, sonuc.Sicil.Id);
            Assert.False(sonuc.Beyan.KayitVarmi);
            DataTable aktifPasif = sonuc.Data.Tables["AKTIFPASIF"];
            Assert.Equal(0L, Convert.ToInt64(aktifPasif.Rows[0]["AKTIF"]));
            Assert.Equal(0L, Convert.ToInt64(aktifPasif.Rows[0]["PASIF"]));
        }

        [Fact]
        public void CtvBeyanDokumuSV_sicil_bilgilerini_doldurur()
        {
            BvkSicilCL sicil = SicilYaz();
            BeyanDokumuBilgileri sonuc = new CtvBeyanDokumuSV().SicilDoldur(new BeyanDokumuBilgileri { Istek = Istek(), SicilKodu = sicil.Kodu, DosyaNo = -1 });
            Assert.Equal(sicil.Id, sonuc.SicilBilgileri.Id);
            Assert.Equal(-1, sonuc.DosyaNo);
        }

        [Fact]
        public void CtvRaporlarSV_sicili_kodundan_okur_ve_tahakkuk_listesi_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            CtvRaporlarSV sv = new CtvRaporlarSV();
            SicilType oku = new SicilType { ServisKontrol = Istek() };
            oku.Sicil.Kodu = sicil.Kodu;
            Assert.Equal(sicil.Id, sv.SicilOkuKey(oku).Sicil.Id);
            DataTable liste = sv.TahakkukListesi(new CtvTahakkukListesiSorguKriteri { Istek = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, VergiGrubu = "", BolumTipi = "", BeyanTipi = "", OdemeSekli = "", RaporTipi = 1 });
            Assert.Equal(0, liste.Rows.Count);
        }

        [Fact]
        public void CtvEmlakIsyeriAramaSV_emlak_beyani_olmayan_sicili_bulmaz()
        {
            BvkSicilCL sicil = SicilYaz();
            CtvEmlakIsyeriAramaType ara = new CtvEmlakIsyeriAramaType { ServisKontrol = Istek() };
            ara.raporDegisken.Kodu = sicil.Kodu;
            DataTable dt = new CtvEmlakIsyeriAramaSV().SicilListe(ara).Data.Tables[0];
            Assert.Equal("BVKSICIL", dt.TableName);
            Assert.Equal(0, dt.Rows.Count);
        }

        [Fact]
        public void CtvBeyanKapanisSV_ve_CtvAnalizlerSV_bolge_listelerini_yukler()
        {
            Assert.Single(new CtvBeyanKapanisSV().SabitYukleme(new CtvkBeyanKapanisType { ServisKontrol = Istek() }).Data.Tables);
            AnalizType analiz = new CtvAnalizlerSV().SabitYukleme(new AnalizType { ServisKontrol = Istek() });
            Assert.NotNull(analiz.BolgeListe);
            Assert.NotNull(analiz.FaaliyetTuruListe);
        }

        [Fact]
        public void CtvYeniYilTahakkukSV_kullanicinin_bolgelerini_yukler()
        {
            CtvYeniYilTahakkukType sonuc = new CtvYeniYilTahakkukSV().SabitYukleme(new CtvYeniYilTahakkukType { ServisKontrol = Istek() });
            Assert.Equal("SBTBOLGEYETKI", sonuc.Data.Tables[0].TableName);
        }

        [Fact]
        public void EMobilCtvSV_gecersiz_beyan_kimligini_kurum_sorgusundan_once_reddeder()
        {
            EMobilCtvHesapDetayCType sonuc = new EMobilCtvSV().CtvHesapDetay(new EMobilCtvHesapDetayGType { BeyanId = 0 });
            Assert.Equal(10911, sonuc.HataCLib.HataKodu);
            Assert.NotEqual("", sonuc.HataCLib.HataAciklama);
        }
    }
}
