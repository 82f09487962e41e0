/*
 * Exercises the EncumenMeclis services end to end against a real database. The class fixture
 * builds the tables once, and each test writes records through the Islem command strings a client
 * sends ("SONKOD", "KAYIT", "OKUKEY", "OKUID", "IPTAL"), then reads them back or lists them. Rows
 * survive between runs, so each test keeps its data apart with a random year from Yil or a random
 * name. That way first codes, counts and Single lookups see only rows written in the same test.
 * KararYaz and UyeYaz hold the write sequences that the other tests build on.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using Backend.Tests.SabitTanitimlarWS;
using EncumenMeclis.Lib.CInterface;
using EncumenMeclis.Lib.CLib;
using EncumenMeclis.WS.CVt;
using EncumenMeclis.WS.EncumenMeclisServis;
using Xunit;

namespace Backend.Tests.EncumenMeclisWS
{
    /// <summary>
    /// Creates 002's and 031's objects (SBTBIRIM for the decision list), then this part's tables
    /// through its own VtOlustur, once for the test class.
    /// </summary>
    public class EncumenMeclisVt
    {
        /// <summary>
        /// Null or empty when the fixture's table creation succeeded; otherwise the error text
        /// GetVtOlustur returned, which the first test uses as its failure message.
        /// </summary>
        public readonly string Hata;

        public EncumenMeclisVt()
        {
            new SabitVt();
            Hata = new VtOlustur().GetVtOlustur();
        }
    }

    /// <summary>
    /// xUnit passes the same EncumenMeclisVt instance to every test in this class, so table
    /// creation runs once and all tests share the resulting tables.
    /// </summary>
    public class EncumenMeclisWSTests : IClassFixture<EncumenMeclisVt>
    {
        /// <summary>
        /// The license number is read from the test project's app settings, and every request built
        /// by Istek carries it.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// A single generator, shared by the static helpers that pick years.
        /// </summary>
        static readonly Random Rnd = new Random();
        readonly EncumenMeclisVt vt;

        public EncumenMeclisWSTests(EncumenMeclisVt vt)
        {
            this.vt = vt;
        }

        static ServisIstek Istek()
        {
            // Builds a fresh request for each service call; tests call it again before sending a
            // type object a second time, so no call goes out with the previous call's request.
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        // A year that no earlier run has used: the tables keep their rows between runs.
        static long Yil()
        {
            // Next(1, 6999) returns 1 to 6998 because its upper bound is excluded, so years fall
            // from 3001 to 9998; a repeat between runs is unlikely but possible.
            return 3000 + Rnd.Next(1, 6999);
        }

        // As a client does: asks for the next code, then saves under it.
        static EncumenMeclisCL KararYaz(long yil, string konu, long kodu = 0)
        {
            EncumenMeclisType t = new EncumenMeclisType { ServisKontrol = Istek() };
            t.encumenMeclisBilgisi.KaraTipi = 1;
            t.encumenMeclisBilgisi.Yili = yil;
            // With no code given, SONKOD for the same type and year supplies the next one. A given
            // code is sent as is, and the service then decides whether it is free, as the second
            // test shows.
            t.encumenMeclisBilgisi.Kodu = kodu > 0 ? kodu : new EncumenMeclisSV().Islem("SONKOD", t).encumenMeclisBilgisi.Kodu;
            // t is sent a second time, so it gets a new request instead of the one SONKOD used.
            t.ServisKontrol = Istek();
            // The assignment sets Konusu, and its value is also what SetDegisenler receives.
            t.encumenMeclisBilgisi.SetDegisenler(t.encumenMeclisBilgisi.Konusu = konu);
            return new EncumenMeclisSV().Islem("KAYIT", t).encumenMeclisBilgisi;
        }

        /// <summary>
        /// Saves a member with Tip 1, which the grid shows as "Üye", and Aktif 1. The returned bean
        /// carries the Id and Kodu assigned by the service.
        /// </summary>
        static EncumenPersonelTanimCL UyeYaz(string ad)
        {
            EncumenPersonelTanimType t = new EncumenPersonelTanimType { ServisKontrol = Istek() };
            t.PersonelBean.AdiSoyadi = ad;
            t.PersonelBean.Unvani = "UYE";
            t.PersonelBean.Tip = 1;
            t.PersonelBean.Aktif = 1;
            return new EncumenPersonelTanim().Islem("KAYIT", t).PersonelBean;
        }

        [Fact]
        public void SrvVeriTabani_tablolari_hatasiz_olusturur()
        {
            Assert.True(string.IsNullOrEmpty(vt.Hata), vt.Hata);
            // Running creation again through the service, after the fixture has already built the
            // tables, must also return no error.
            string hata = new SrvVeriTabani().VtOlustur(new VtOlusturType { ServisKontrol = Istek() });
            Assert.True(string.IsNullOrEmpty(hata), hata);
        }

        [Fact]
        public void EncumenMeclisSV_karari_kodlar_okur_sonraki_kodu_verir()
        {
            long yil = Yil();
            EncumenMeclisCL k1 = KararYaz(yil, "YOL YAPIMI");
            // The year is fresh, so the first code in it is 1.
            Assert.Equal(1, k1.Kodu);
            // A code already taken in this type and year moves on to the next free one.
            EncumenMeclisCL k2 = KararYaz(yil, "PARK", k1.Kodu);
            Assert.Equal(2, k2.Kodu);

            EncumenMeclisType oku = new EncumenMeclisType { ServisKontrol = Istek() };
            oku.encumenMeclisBilgisi.KaraTipi = 1;
            oku.encumenMeclisBilgisi.Yili = yil;
            // Reads back by the key of type, year and code rather than by Id.
            oku.encumenMeclisBilgisi.Kodu = k2.Kodu;
            EncumenMeclisCL okunan = new EncumenMeclisSV().Islem("OKUKEY", oku).encumenMeclisBilgisi;
            Assert.Equal(k2.Id, okunan.Id);
            Assert.Equal("PARK", okunan.Konusu);

            oku.ServisKontrol = Istek();
            // Codes 1 and 2 are now used in this year, so SONKOD gives 3.
            Assert.Equal(k2.Kodu + 1, new EncumenMeclisSV().Islem("SONKOD", oku).encumenMeclisBilgisi.Kodu);
        }

        [Fact]
        public void EncumenPersonelTanim_uyeyi_yazar_kodla_okur_listeler()
        {
            // Eight hex digits of a new GUID make the name unique across runs, so the Single
            // lookup below finds exactly one row.
            string ad = "AD " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            EncumenPersonelTanimCL uye = UyeYaz(ad);
            Assert.True(uye.Id > 0 && uye.Kodu > 0);

            EncumenPersonelTanimType oku = new EncumenPersonelTanimType { ServisKontrol = Istek() };
            oku.PersonelBean.Kodu = uye.Kodu;
            Assert.Equal(ad, new EncumenPersonelTanim().Islem("OKUKEY", oku).PersonelBean.AdiSoyadi);

            DataSet ds = new EncumenPersonelTanim().GridListe(new EncumenPersonelTanimType { ServisKontrol = Istek() });
            // The grid lists every member, including those saved in earlier runs; only the unique
            // name picks out this one.
            DataRow satir = ds.Tables[0].Rows.Cast<DataRow>().Single(r => r["ADI"].ToString() == ad);
            Assert.Equal("Üye", satir["TIPADI"].ToString());
        }

        [Fact]
        public void EncumenPersonel_uyeyi_karara_baglar_aktif_listeden_dusurur()
        {
            EncumenMeclisCL karar = KararYaz(Yil(), "IMAR");
            string ad = "AD " + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
            EncumenPersonelTanimCL uye = UyeYaz(ad);

            EncumenPersonelType t = new EncumenPersonelType { ServisKontrol = Istek() };
            // Links the member to the decision through their Ids.
            t.PersonelBean.EncumenPersonelID = uye.Id;
            t.PersonelBean.YaziEncumenId = karar.Id;
            t.PersonelBean.Tip = 1;
            Assert.True(new EncumenPersonel().Islem("KAYIT", t).PersonelBean.Id > 0);

            // aramaKodu limits the list to members of this decision. The decision is new, so its
            // only row is the member just linked.
            DataSet ds = new EncumenPersonel().GridListe(new EncumenPersonelType { ServisKontrol = Istek(), aramaKodu = karar.Id });
            Assert.Equal(ad, ds.Tables[0].Rows.Cast<DataRow>().Single()["ADI"].ToString());

            // Search type 2 lists active members not yet on this decision.
            DataSet aktif = new EncumenPersonel().PersonelListe(new EncumenPersonelTanimType { ServisKontrol = Istek(), aramaTuru = 2, aramaKodu = karar.Id });
            Assert.DoesNotContain(aktif.Tables[0].Rows.Cast<DataRow>(), r => r["ADI"].ToString() == ad);
        }

        [Fact]
        public void EncumenPersonelSablon_sablonu_yazar_okur()
        {
            EncumenPersonelSablonType t = new EncumenPersonelSablonType { ServisKontrol = Istek() };
            t.PersonelSablonBean.EncumenId = KararYaz(Yil(), "SABLON").Id;
            // SONKOD with aramaTuru 1 gives the next template code, asked for on a separate type
            // object.
            t.PersonelSablonBean.Kodu = new EncumenPersonelSablon().Islem("SONKOD", new EncumenPersonelSablonType { ServisKontrol = Istek(), aramaTuru = 1 }).PersonelSablonBean.Kodu;
            t.PersonelSablonBean.Tip = 1;
            t.PersonelSablonBean.Adi = "SABLON";
            EncumenPersonelSablonCL yazilan = new EncumenPersonelSablon().Islem("KAYIT", t).PersonelSablonBean;
            Assert.True(yazilan.Id > 0);

            EncumenPersonelSablonType oku = new EncumenPersonelSablonType { ServisKontrol = Istek() };
            oku.PersonelSablonBean.Id = yazilan.Id;
            EncumenPersonelSablonCL okunan = new EncumenPersonelSablon().Islem("OKUID", oku).PersonelSablonBean;
            Assert.Equal("SABLON", okunan.Adi);
            Assert.Equal(yazilan.Kodu, okunan.Kodu);
        }

        [Fact]
        public void Gundem_ve_maddesi_yazilir_iptal_maddeyi_de_siler()
        {
            long yil = Yil();
            EncumenMeclisGundemType g = new EncumenMeclisGundemType { ServisKontrol = Istek() };
            // Agendas use decision type 2 and get their own code sequence in the fresh year.
            g.encumenMeclisBilgisi.KaraTipi = 2;
            g.encumenMeclisBilgisi.Yili = yil;
            g.encumenMeclisBilgisi.Kodu = new EncumenMeclisGundemSV().Islem("SONKOD", g).encumenMeclisBilgisi.Kodu;
            g.ServisKontrol = Istek();
            g.encumenMeclisBilgisi.SetDegisenler(g.encumenMeclisBilgisi.ToplantiYeri = "MECLIS SALONU");
            EncumenMeclisGundemCL gundem = new EncumenMeclisGundemSV().Islem("KAYIT", g).encumenMeclisBilgisi;
            // As the first agenda in a fresh year, it gets code 1.
            Assert.Equal(1, gundem.Kodu);

            EncumenMeclisGundemMaddeType m = new EncumenMeclisGundemMaddeType { ServisKontrol = Istek() };
            // GundemId ties the item to the agenda, which is how cancelling the agenda reaches the
            // item.
            m.gundemMaddeBilgi.GundemId = gundem.Id;
            m.gundemMaddeBilgi.SetDegisenler(m.gundemMaddeBilgi.GundemMaddesi = "BUTCE");
            long maddeId = new EncumenMeclisGundemMadde().Islem("KAYIT", m).gundemMaddeBilgi.Id;

            EncumenMeclisGundemMaddeType mOku = new EncumenMeclisGundemMaddeType { ServisKontrol = Istek() };
            mOku.gundemMaddeBilgi.Id = maddeId;
            Assert.Equal("BUTCE", new EncumenMeclisGundemMadde().Islem("OKUID", mOku).gundemMaddeBilgi.GundemMaddesi);

            EncumenMeclisGundemType oku = new EncumenMeclisGundemType { ServisKontrol = Istek() };
            oku.encumenMeclisBilgisi.KaraTipi = 2;
            oku.encumenMeclisBilgisi.Yili = yil;
            // Code 1 is the agenda saved above, as asserted there.
            oku.encumenMeclisBilgisi.Kodu = 1;
            Assert.Equal("MECLIS SALONU", new EncumenMeclisGundemSV().Islem("OKUKEY", oku).encumenMeclisBilgisi.ToplantiYeri);

            g.ServisKontrol = Istek();
            // The saved bean carries the Id that IPTAL needs.
            g.encumenMeclisBilgisi = gundem;
            Assert.True(new EncumenMeclisGundemSV().Islem("IPTAL", g).encumenMeclisBilgisi.IptalEdildimi);
            mOku.ServisKontrol = Istek();
            // Only the agenda was cancelled, yet its item can no longer be read.
            Assert.False(new EncumenMeclisGundemMadde().Islem("OKUID", mOku).gundemMaddeBilgi.KayitVarmi);
        }

        [Fact]
        public void EncumenMeclisSonucSV_teklif_ve_karari_yazar_okur()
        {
            EncumenMeclisCL karar = KararYaz(Yil(), "IHALE");
            EncumenMeclisSonucType t = new EncumenMeclisSonucType { ServisKontrol = Istek() };
            // The result row points at the decision through its Id, which the read-back checks.
            t.kararBilgi.EncumenMeclisId = karar.Id;
            t.kararBilgi.SetDegisenler(t.kararBilgi.Teklif = "TEKLIF A");
            t.kararBilgi.SetDegisenler(t.kararBilgi.Karar = "KABUL");
            long id = new EncumenMeclisSonucSV().Islem("KAYIT", t).kararBilgi.Id;

            EncumenMeclisSonucType oku = new EncumenMeclisSonucType { ServisKontrol = Istek() };
            oku.kararBilgi.Id = id;
            EncumenMeclisSonucCL okunan = new EncumenMeclisSonucSV().Islem("OKUID", oku).kararBilgi;
            Assert.Equal(karar.Id, okunan.EncumenMeclisId);
            Assert.Equal("KABUL", okunan.Karar);
        }

        [Fact]
        public void EncumenMeclisRaporlarSV_yil_ve_tipe_gore_listeler()
        {
            long yil = Yil();
            KararYaz(yil, "A");
            KararYaz(yil, "B");
            // The criteria take the year as an int; every value from Yil (3001 to 9998) fits.
            DataTable dt = new EncumenMeclisRaporlarSV().EncumenMeclisListesi(new EcumenMeclisSorguKriteri { Istek = Istek(), Yil = (int)yil, KararTipi = 1 });
            // The assertion needs A before B, the order in which the two decisions were written,
            // and no other rows for this type and year.
            Assert.Equal(new[] { "A", "B" }, dt.Rows.Cast<DataRow>().Select(r => r["KONUSU"].ToString()));
            // Type 1 is labelled "Encümen" in the list.
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.Equal("Encümen", r["KARARTIPIADI"].ToString()));
            // Type 2 (council) holds none of these.
            Assert.Empty(new EncumenMeclisRaporlarSV().EncumenMeclisListesi(new EcumenMeclisSorguKriteri { Istek = Istek(), Yil = (int)yil, KararTipi = 2 }).Rows);
        }
    }
}
