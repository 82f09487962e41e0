using System;
using System.Configuration;
using System.Data;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using Tebligat.Lib.CInterface;
using Tebligat.Lib.CLib;
using Tebligat.WS.TebligatServis;
using Xunit;

namespace Backend.Tests.TebligatWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's and 006's objects (through 027's fixture) and then this part's
    /// tables and functions through its own SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class TebligatVt
    {
        public string Hata;

        public TebligatVt()
        {
            new NumaratajVt();
            Hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = TebligatWSTests.Istek() });
        }
    }

    public class TebligatWSTests : IClassFixture<TebligatVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        readonly TebligatVt vt;

        public TebligatWSTests(TebligatVt vt)
        {
            this.vt = vt;
        }

        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_olusturur()
        {
            foreach (string ad in new[] { "BVKTEBLIGSEKLI", "BVKTEBODEMEBASLIK", "BVKTEBHACIZBASLIK", "BVKTEBBEYANACAGRIBASLIK", "BVKTEBHACIZBILDIRISIDETAY" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad + ": " + vt.Hata);
        }

        [Fact]
        public void BvkTebligSekliSV_kaydeder_okur_ve_kullanilan_kodu_arttirir()
        {
            BvkTebligSekliSV sv = new BvkTebligSekliSV();
            long kod = Rnd.Next(100000, 999999);
            BvkTebligSekliType yaz = new BvkTebligSekliType { ServisKontrol = Istek() };
            yaz.tebligSekliBilgisi.Kodu = kod;
            yaz.tebligSekliBilgisi.SetDegisenler(yaz.tebligSekliBilgisi.Adi = "TEBLIG " + kod);
            BvkTebligSekliCL ilk = sv.Islem("KAYIT", yaz).tebligSekliBilgisi;
            Assert.True(ilk.KayitEdildimi);
            Assert.Equal(kod, ilk.Kodu);

            BvkTebligSekliType oku = new BvkTebligSekliType { ServisKontrol = Istek() };
            oku.tebligSekliBilgisi.Kodu = kod;
            BvkTebligSekliCL okunan = sv.Islem("OKUKEY", oku).tebligSekliBilgisi;
            Assert.Equal(ilk.Id, okunan.Id);
            Assert.Equal("TEBLIG " + kod, okunan.Adi);

            // A second save under a code in use gets the next free code, not a second row with it.
            BvkTebligSekliType ikinci = new BvkTebligSekliType { ServisKontrol = Istek() };
            ikinci.tebligSekliBilgisi.Kodu = kod;
            ikinci.tebligSekliBilgisi.SetDegisenler(ikinci.tebligSekliBilgisi.Adi = "IKINCI " + kod);
            BvkTebligSekliCL yeni = sv.Islem("KAYIT", ikinci).tebligSekliBilgisi;
            Assert.NotEqual(ilk.Id, yeni.Id);
            Assert.True(yeni.Kodu > kod);
        }

        [Fact]
        public void BvkTebligatGenelParametreSV_kaydeder_ve_okur()
        {
            BvkTebligatGenelParametreSV sv = new BvkTebligatGenelParametreSV();
            string musteriNo = "PTT" + Rnd.Next(1000, 9999);
            TebligatGenelParametreType yaz = new TebligatGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.PttMusteriNo = musteriNo;
            yaz.GenelParametre.TebligTarihiGunOpsiyonu = 15;
            yaz.GenelParametre.KurumAmblemi = new byte[] { 1, 2, 3 };
            Assert.False(sv.Islem("KAYIT", yaz).IslemSonuc);

            BvkTebligatGenelParametreCL okunan = sv.Islem("OKU", new TebligatGenelParametreType { ServisKontrol = Istek() }).GenelParametre;
            Assert.Equal(1, okunan.Id);
            Assert.Equal(musteriNo, okunan.PttMusteriNo);
            Assert.Equal(15, okunan.TebligTarihiGunOpsiyonu);
        }

        [Fact]
        public void BvkTebligatBeyanaCagriBaslikSV_SabitYukleme_bolgeleri_verir()
        {
            BvkTebligatBeyanaCagriBaslikType sonuc = new BvkTebligatBeyanaCagriBaslikSV().SabitYukleme(new BvkTebligatBeyanaCagriBaslikType { ServisKontrol = Istek() });
            Assert.NotNull(sonuc.dsTebligatBaslikListesi.Tables["BOLGELER"]);
        }
    }
}
