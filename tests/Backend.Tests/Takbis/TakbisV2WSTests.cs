/*
 * Runs the V2 registry services against the database of the shared TakbisVt fixture. The first
 * test repeats module creation and checks the license hash. The next two show that V2 reads and
 * writes V1's settings row and stores neighbourhoods and parcels taken from the registry. The last
 * three walk the registry query chain, the logging of person searches and the map reads, including
 * parcel areas. The sample chain from TapuOrnek and codes from Kod feed the calls, and each call
 * gets a new request from Istek.
 */
using System;
using System.Data;
using System.Linq;
using TakbisV2.Lib.CInterface;
using TakbisV2.WS.CIslem;
using TakbisV2.WS.TakbisV2Servis;
using Xunit;
using V2 = TakbisV2.Lib.Takbis;
using static Backend.Tests.Takbis.Ortak;

namespace Backend.Tests.Takbis
{
    /// <summary>
    /// One TakbisVt is created by xUnit for the class and shared by its tests, which keep no state
    /// of their own.
    /// </summary>
    public class TakbisV2WSTests : IClassFixture<TakbisVt>
    {
        [Fact]
        public void SrvVeriTabaniSV_modul_nesnelerini_modulun_altina_kurar_ve_yeniden_kurar()
        {
            SrvVeriTabaniSV sv = new SrvVeriTabaniSV();
            sv.VtOlustur(new VtOlusturType { ServisKontrol = Istek() });
            // VtOlustur returns a text result; the ?? covers a null return, and the check ensures
            // the second run reports no duplicate objects.
            string ikinci = sv.VtOlustur(new VtOlusturType { ServisKontrol = Istek() });
            Assert.DoesNotContain("Duplicate", ikinci ?? "");
            // Every node of module 912 hangs under it, so a new run replaces them all.
            Assert.Equal(new TakbisV2.WS.CVt.ModulObje.ModObje().Nesneler.Count, Sayi("SELECT COUNT(*) FROM V_SERVISKENTNESNE WHERE MODULID = 912"));
            // This request is built under a license other than the configured one, and
            // YeniServisIstek seals it under that license.
            BelmeRo.Lib.CIstek.ServisIstek baskaLisans = new BelmeRo.Lib.CIstek.ServisIstek { KullaniciId = 1, KurumLisans = "BASKA-LISANS" }.YeniServisIstek();
            // A request whose license does not match fails the hash check before anything is
            // created.
            Assert.Equal("HashCode hatası!", Assert.Throws<Exception>(() => sv.VtOlustur(new VtOlusturType { ServisKontrol = baskaLisans })).Message);
        }

        [Fact]
        public void TakbisGenelParametreSV_v1_ayar_satirini_yazar_ve_okur()
        {
            string il = "IL" + Kod();
            TakbisGenelParametreSV sv = new TakbisGenelParametreSV();
            // V2's Kayit answers with id 1, the same single settings row V1 uses.
            Assert.Equal(1, sv.Kayit(new TakbisParametreType { genelParametre = Parametre(il), ServisKontrol = Istek() }).genelParametre.Id);
            // OkuId needs no id at all here and still returns the row just written.
            Assert.Equal(il, sv.OkuId(new TakbisParametreType()).genelParametre.IlAdi);
            // Reading row 1 through V1's CI returns the V2 write, so both versions share one
            // settings table.
            Assert.Equal(il, new TakbisV1.WS.CIslem.TakbisGenelParametreCI().OkuId(1).IlAdi);
        }

        [Fact]
        public void AdaParselGuncellemeSV_tapudan_listeler_ve_kaydeder()
        {
            TapuOrnek t = new TapuOrnek();
            AdaParselGuncellemeSV sv = new AdaParselGuncellemeSV();
            // GetirMahalleIlce fills MahalleListe for the district, and Single() requires the
            // sample district to have exactly one neighbourhood.
            V2.Mahalle mah = sv.GetirMahalleIlce(new AdaParselGuncellemeType { ilceID = t.IlceId, ServisKontrol = Istek() }).MahalleListe.Single();
            string ada = sv.GetirAdaNumaralari(new AdaParselGuncellemeType { mahalleID = mah.ID, ServisKontrol = Istek() }).AdaNumaralari.Single();
            Assert.Equal(t.Ada, ada);
            Assert.Equal(new[] { "7" }, sv.GetirParselNumaralari(new AdaParselGuncellemeType { mahalleID = mah.ID, adaNo = ada, ServisKontrol = Istek() }).ParselNumaralar);

            // The registry's neighbourhood id becomes the local code and its name the local name,
            // so OkuKey by that id finds the row afterwards.
            var mahalle = sv.MahalleKayit(new AdaParselGuncellemeType { mahalle = YeniMahalle((long)mah.ID, mah.Ad), ServisKontrol = Istek() }).mahalle;
            // The parcel is keyed by the sample's main property id and linked to the local
            // neighbourhood row just saved.
            long parsel = sv.AdaParselKayit(new AdaParselGuncellemeType { adaParselBilgi = YeniParsel((long)t.AnaId, mahalle.Id, "ARSA"), ServisKontrol = Istek() }).adaParselBilgi.Id;
            Assert.Equal(mah.Ad, new TakbisMahalleCI().OkuKey((long)mah.ID).Adi);
            Assert.Equal(mahalle.Id, new TakbisAdaParselBilgiV2CI().OkuId(parsel).TakbsisMahalleId);
            // SabitYukleme returns the settings row, whose id is always 1.
            Assert.Equal(1L, sv.SabitYukleme(new AdaParselGuncellemeType()).genelParametre.Id);
        }

        [Fact]
        public void TakbisServisV2SV_tapu_kaydini_sorgular_ve_loglar()
        {
            TapuOrnek t = new TapuOrnek();
            TakbisServisV2SV sv = new TakbisServisV2SV();
            Assert.Contains(sv.IlTumGetir(Istek()), x => x.ID == t.IlId);
            Assert.Equal(t.IlceId, sv.IlceTumGetir(t.IlId, Istek()).Single().ID);
            // The registry's list of active neighbourhoods leaves out this passive one.
            Assert.Empty(sv.GetirMahalleIlce(t.IlceId, Istek()));
            Assert.Equal(t.AnaId, sv.GetirAnaTasinmaz(new[] { t.MahalleId }, t.Ada, "7", V2.TapuBolumDurum.Hepsi, Istek()).Single().ID);
            // The independent unit found under the Aktif state has Kat "1".
            Assert.Equal("1", sv.GetirBagimsizBolum(new[] { t.MahalleId }, t.Ada, "7", V2.TapuBolumDurum.Aktif, null, "1", null, null, Istek()).Single().Kat);
            // The overload taking a unit id returns the main property above it, whose
            // neighbourhood is the sample's.
            Assert.Equal(t.MahalleId, sv.GetirAnaTasinmaz(t.BolumId, Istek()).MahalleID);

            V2.GercekKisi kisi = sv.GercekkisiList("ayse", "yilmaz", t.Tckn, null, null, Istek()).Single();
            Assert.Equal(t.Tckn, sv.GetirGercekKisiIDDen(kisi.ID, Istek()).TCKN);
            // The V2 share query returns V1's Hisse type; the one share found belongs to the
            // sample's main property.
            TakbisV1.Lib.Takbis.Hisse hisse = sv.GetirHisseMalikIDDenListe(new[] { t.MahalleId }, kisi.ID, V2.MalikTip.GercekKisi, V2.TapuBolumDurum.Aktif, Istek()).Single();
            Assert.Equal(t.AnaId, hisse.TasinmazID);
            // V2 logs the person search under the name GercekkisiList, while V1 logs
            // GetirGercekKisi.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM DORLEZALOG.SERVISTAKBISLOG WHERE SORGULANANSERVISADI = 'GercekkisiList' AND SORGUGTYPE LIKE 'tc:" + t.Tckn + " %'"));
        }

        // A person search that finds no one answers empty and logs a count of 0.
        [Fact]
        public void TakbisServisV2SV_kimseyi_bulmayan_kisi_sorgusu_bos_doner()
        {
            string tckn = Kod().ToString();
            Assert.Empty(new TakbisServisV2SV().GercekkisiList(null, null, tckn, null, null, Istek()) ?? new V2.GercekKisi[0]);
            // The same empty search is logged with a result count of '0' under V2's service name.
            Assert.Equal(1, Sayi("SELECT COUNT(*) FROM DORLEZALOG.SERVISTAKBISLOG WHERE SORGULANANSERVISADI = 'GercekkisiList' AND SORGUCTYPE = '0' AND SORGUGTYPE LIKE 'tc:" + tckn + " %'"));
        }

        [Fact]
        public void TakbisServisV2SV_harita_parsellerini_alanlariyla_okur()
        {
            TapuOrnek t = new TapuOrnek();
            TakbisServisV2SV sv = new TakbisServisV2SV();
            // V2 selects the neighbourhood with MahalleKodu, where V1's type uses MahalleId.
            DataRow parsel = sv.MahalleId(new MegsisType { MahalleKodu = (long)t.MahalleId }).Data.Tables["MAHALLE"].Rows.Cast<DataRow>().Single();
            Assert.Equal((long)t.AnaId, parsel["TASINMAZID"]);
            // TAPUALANI comes back as a decimal, so the expected value is the decimal 512.5m and
            // not a double.
            Assert.Equal(512.5m, parsel["TAPUALANI"]);
            Assert.Equal(parsel["GEOM"], sv.TasinmazId(new MegsisType { Tasinmazid = (long)t.AnaId }).geom);

            // This square spans X−5 to X+15 and 95 to 115, so it encloses the parcel's first two
            // corners at (X,100) and (X+10,100); with X = 500 it reads "495 95,515 95,515 115,495
            // 115,495 95".
            string alan = (t.X - 5) + " 95," + (t.X + 15) + " 95," + (t.X + 15) + " 115," + (t.X - 5) + " 115," + (t.X - 5) + " 95";
            Assert.Contains(sv.Koordinat(new MegsisType { geom = alan }).Data.Tables["MAHALLE"].Rows.Cast<DataRow>(), r => (long)r["TASINMAZID"] == (long)t.AnaId);
        }
    }
}
