using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using Kent.Common;
using Tecil.Lib.CInterface;
using Tecil.Lib.CLib;
using Tecil.WS.TecilServis;
using Xunit;

namespace Backend.Tests.TecilWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's and 006's objects (through 027's fixture) and then this part's
    /// tables, functions and views through its own SrvVeriTabaniSV, once for the test class.
    /// </summary>
    public class TecilVt
    {
        public string Hata;

        public TecilVt()
        {
            new NumaratajVt();
            Hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = TecilWSTests.Istek() });
        }
    }

    public class TecilWSTests : IClassFixture<TecilVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        readonly TecilVt vt;

        public TecilWSTests(TecilVt vt)
        {
            this.vt = vt;
        }

        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_fonksiyonlari_ve_gorunumleri_olusturur()
        {
            foreach (string ad in new[] { "TECILGENELPARAMETRE", "BVKTAHAKKUKTECILBASLIK", "BVKTAHAKKUKTECILTAKSITDETAY", "TECILORANLARI", "FN_BVKTECILTIPIADI", "V_TECIL" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad + ": " + vt.Hata);
        }

        [Fact]
        public void TecilOranlariSV_tipin_oranlarini_kaydeder_ve_yeni_tabloyla_degistirir()
        {
            TecilOranlariSV sv = new TecilOranlariSV();
            int tip = Rnd.Next(50, 99);
            sv.Kayit(new TecilOranlariType
            {
                ServisKontrol = Istek(),
                Teciltipi = tip,
                Tablo = new List<TecilOranlariTablo>
                {
                    new TecilOranlariTablo { Teciltipi = tip, Yili = 2024, Ay = 2, Oran = 3.5m },
                    new TecilOranlariTablo { Teciltipi = tip, Yili = 2024, Ay = 1, Oran = 2.25m },
                    new TecilOranlariTablo { Teciltipi = tip, Yili = 0, Ay = 3, Oran = 9m },
                }
            });
            List<TecilOranlariTablo> okunan = sv.Oku(new TecilOranlariType { ServisKontrol = Istek(), Teciltipi = tip }).Tablo;
            Assert.Equal(new[] { 1, 2 }, okunan.Select(o => o.Ay));
            Assert.Equal(new[] { 2.25m, 3.5m }, okunan.Select(o => o.Oran));

            // Saving again replaces the whole table of the type.
            sv.Kayit(new TecilOranlariType
            {
                ServisKontrol = Istek(),
                Teciltipi = tip,
                Tablo = new List<TecilOranlariTablo> { new TecilOranlariTablo { Teciltipi = tip, Yili = 2025, Ay = 6, Oran = 1.5m } }
            });
            TecilOranlariTablo tek = Assert.Single(sv.Oku(new TecilOranlariType { ServisKontrol = Istek(), Teciltipi = tip }).Tablo);
            Assert.Equal(2025, tek.Yili);
            Assert.Equal(1.5m, tek.Oran);
        }

        [Fact]
        public void TecilGenelParametreSV_kaydeder_ve_vergi_kalemleriyle_okur()
        {
            TecilGenelParametreSV sv = new TecilGenelParametreSV();
            string baslik = "DILEKCE " + Rnd.Next(1000, 9999);
            TecilGenelParametreType yaz = new TecilGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.SetDegisenler(yaz.GenelParametre.DilekceBaslik1_6111 = baslik);
            // The module's tax items have the fixed ids 90, 91 and 92.
            SabitTanitimlarWSTests.SabitVergiKalemleri();
            TecilGenelParametreType kayit = sv.Islem("KAYIT", yaz);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            TecilGenelParametreType oku = sv.Islem("OKU", new TecilGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal(1, oku.GenelParametre.Id);
            Assert.Equal(baslik, oku.GenelParametre.DilekceBaslik1_6111);
            Assert.Equal(90, oku.TecilKodu);
            Assert.Equal(91, oku.TecilFaiziKodu);
            Assert.Equal(92, oku.TecilTefeUfeKodu);
        }

        [Fact]
        public void Tecil_yuvarlamalari_asagi_ve_toplama_gore_kurusa_yuvarlar()
        {
            // The surcharge is cut down to the kuruş, the paid shares are rounded half away from zero.
            Assert.Equal(154.32m, 154.329m.KentSayiYuvarla(YuvarlamaSekli.Down, 2));
            Assert.Equal(33.34m, 33.335m.KentSayiYuvarla(YuvarlamaSekli.ToplamaGore));
            Assert.Equal(33.33m, KentCommon.KentSayiYuvarla(100m / 3, YuvarlamaSekli.KureselYuvarlama));
        }
    }
}
