using System;
using System.Configuration;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.TahsilatWS;
using EMobil.Lib.CInterface;
using EMobil.Lib.CLib;
using EMobil.Lib.Type;
using EMobil.WS.CIslem;
using EMobil.WS.EMobilServis;
using Xunit;

namespace Backend.Tests.EMobilWS
{
    /// <summary>
    /// Creates the objects of 002, 031, 006 and 033 (through 033's fixture), then this part's
    /// tables and view through its own SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class EMobilVt
    {
        public string Hata;

        public EMobilVt()
        {
            new TahsilatVt();
            Hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = EMobilWSTests.Istek() });
        }
    }

    public class EMobilWSTests : IClassFixture<EMobilVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        readonly EMobilVt vt;

        public EMobilWSTests(EMobilVt vt)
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
            Assert.Equal("", (vt.Hata ?? "").Trim());
            foreach (string tablo in new[] { "EMOBKURUM", "EMOBMENU", "EMOBBASVURU", "EMOBKULLANICI", "EMOBKULLANICIGIRIS", "EMOBPARAMETRE", "EMOBBORCSMS" })
                Assert.True(new VtIslem().VtTabloVarmi("", tablo), tablo);
        }

        [Fact]
        public void EMobParametreSV_kaydi_id_1_e_yazar_ve_okur()
        {
            EMobParametreSV sv = new EMobParametreSV();
            string ad = "BELEDIYE " + Rnd.Next(1000, 9999);
            EMobParametreType yaz = new EMobParametreType { ServisKontrol = Istek() };
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.KurumAdi = ad);
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.Port = 587);
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.Gizlilik = new byte[] { 1, 2, 3 });
            sv.Kayit(yaz);

            EMobParametreCL oku = sv.OkuId(new EMobParametreType { ServisKontrol = Istek() }).genelParametre;
            Assert.Equal(1, oku.Id);
            Assert.Equal(ad, oku.KurumAdi);
            Assert.Equal(587, oku.Port);
            Assert.Equal(new byte[] { 1, 2, 3 }, oku.Gizlilik);
        }

        // A new institution keeps the code it is given; a second one with a code already in use
        // gets the next free code.
        [Fact]
        public void EMobKurumSV_kaydeder_kodla_okur_dolu_kodu_arttirir()
        {
            EMobKurumSV sv = new EMobKurumSV();
            long kod = 100000L * Rnd.Next(100, 999);
            EMobKurumType yaz = new EMobKurumType { ServisKontrol = Istek() };
            yaz.KurumCL.SetDegisenler(yaz.KurumCL.Kodu = kod);
            yaz.KurumCL.SetDegisenler(yaz.KurumCL.Adi = "BANKA A");
            EMobKurumCL ilk = sv.Kayit(yaz).KurumCL;
            Assert.Equal(kod, ilk.Kodu);

            EMobKurumType oku = new EMobKurumType { ServisKontrol = Istek() };
            oku.KurumCL.Kodu = kod;
            EMobKurumCL okunan = sv.OkuKey(oku).KurumCL;
            Assert.True(okunan.KayitVarmi);
            Assert.Equal("BANKA A", okunan.Adi);
            Assert.Equal(ilk.Id, okunan.Id);

            EMobKurumType ikinci = new EMobKurumType { ServisKontrol = Istek() };
            ikinci.KurumCL.SetDegisenler(ikinci.KurumCL.Kodu = kod);
            ikinci.KurumCL.SetDegisenler(ikinci.KurumCL.Adi = "BANKA B");
            EMobKurumCL sonraki = sv.Kayit(ikinci).KurumCL;
            Assert.NotEqual(ilk.Id, sonraki.Id);
            Assert.True(sonraki.Kodu > kod);
        }

        [Fact]
        public void HataAciklama_sicil_ve_yapilandirma_kodlarini_bilinmeyeni_bos_verir()
        {
            Assert.Equal("Sicil Tanımlı değil", EMobilEBelediyeCI.HataAciklama(15011));
            Assert.Equal("Yapılandırma kapsamına giren borç bulunamadı", EMobilEBelediyeCI.HataAciklama(25001));
            Assert.Equal("", EMobilEBelediyeCI.HataAciklama(-7));
        }

        [Fact]
        public void SicilYapilandirma_bilinmeyen_sicile_15011_doner()
        {
            EMobilYapilandirmaCType sonuc = new EMobYapilandirmaCI().SicilYapilandirma(new EMobilYapilandirmaGType { SicilKodu = 990000000L + Rnd.Next(1, 9999999) });
            Assert.Equal(15011, sonuc.HataCLib.HataKodu);
            Assert.Equal("Sicil Tanımlı değil", sonuc.HataCLib.HataAciklama);
        }

        [Fact]
        public void EMobMenuTanitimSV_yeni_menuyu_kaydeder_ve_kodla_okur()
        {
            EMobMenuTanitimSV sv = new EMobMenuTanitimSV();
            long kod = Rnd.Next(100000, 999999);
            EMobMenuTanitimType yaz = new EMobMenuTanitimType { ServisKontrol = Istek() };
            yaz.Menu.SetDegisenler(yaz.Menu.Kodu = kod);
            yaz.Menu.SetDegisenler(yaz.Menu.Adi = "Borç Sorgu");
            yaz.Menu.SetDegisenler(yaz.Menu.Aktif = 1);
            EMobMenuCL kayit = sv.KayitEski(yaz).Menu;
            Assert.True(kayit.Id > 0);

            EMobMenuTanitimType oku = new EMobMenuTanitimType { ServisKontrol = Istek() };
            oku.Menu.Kodu = kod;
            EMobMenuCL okunan = sv.OkuKey(oku).Menu;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("Borç Sorgu", okunan.Adi);
            Assert.Equal(1, okunan.Aktif);
        }

        [Fact]
        public void EMobKullaniciGirisSV_girisi_kaydeder_ve_idyle_okur()
        {
            EMobKullaniciGirisSV sv = new EMobKullaniciGirisSV();
            EMobKullaniciGirisType yaz = new EMobKullaniciGirisType { ServisKontrol = Istek() };
            long kod = Rnd.Next(100000, 999999);
            yaz.KullaniciHareketClib.SetDegisenler(yaz.KullaniciHareketClib.Kodu = kod);
            yaz.KullaniciHareketClib.SetDegisenler(yaz.KullaniciHareketClib.GirisIp = "127.0.0.1");
            EMobKullaniciGirisCL kayit = sv.Kayit(yaz).KullaniciHareketClib;
            Assert.True(kayit.Id > 0);

            EMobKullaniciGirisType oku = new EMobKullaniciGirisType { ServisKontrol = Istek() };
            oku.KullaniciHareketClib.Id = kayit.Id;
            EMobKullaniciGirisCL okunan = sv.OkuId(oku).KullaniciHareketClib;
            Assert.Equal(kod, okunan.Kodu);
            Assert.Equal("127.0.0.1", okunan.GirisIp);
        }

        // An application that is not approved yet is saved without a user.
        [Fact]
        public void EMobBasvuruSV_bekleyen_basvuruyu_kaydeder_ve_idyle_okur()
        {
            EMobBasvuruSV sv = new EMobBasvuruSV();
            EMobBasvuruType yaz = new EMobBasvuruType { ServisKontrol = Istek() };
            long kod = Rnd.Next(100000, 999999);
            yaz.BasvuruClib.SetDegisenler(yaz.BasvuruClib.Kodu = kod);
            yaz.BasvuruClib.SetDegisenler(yaz.BasvuruClib.Adi = "ZEYNEP");
            yaz.BasvuruClib.SetDegisenler(yaz.BasvuruClib.OnayDurumu = 0);
            EMobBasvuruType sonuc = sv.Kayit(yaz);
            Assert.True(sonuc.BasvuruClib.KayitEdildimi);
            Assert.Equal(0, sonuc.KullaniciClib.Id);

            EMobBasvuruType oku = new EMobBasvuruType { ServisKontrol = Istek() };
            oku.BasvuruClib.Id = sonuc.BasvuruClib.Id;
            EMobBasvuruCL okunan = sv.OkuId(oku).BasvuruClib;
            Assert.Equal(kod, okunan.Kodu);
            Assert.Equal("ZEYNEP", okunan.Adi);
        }
    }
}
