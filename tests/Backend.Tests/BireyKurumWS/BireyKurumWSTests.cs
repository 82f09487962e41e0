/*
 * Runs BireyKurum's server classes in-process against the shared database, which the BireyKurumVt
 * fixture fills with this module's objects and the objects of other modules that its queries read.
 * Helpers write the prerequisites through the modules' own saves, in dependency order: a person
 * (SicilYaz), a region and a tax item with its group and budget code, a declaration with one
 * accrual line (BeyanYaz), and a paid receipt (MakbuzYaz). Every call takes a fresh request from
 * Istek, because a hash is refused once it has been used. Results mostly report failure through
 * IslemSonuc true plus a message, not through exceptions, so the tests assert on those fields.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.BireyKurumServis;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Backend.Tests.NumaratajWS;
using Numarataj.Lib.CInterface;
using Numarataj.WS.NumaratajServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using System.Collections.Generic;
using Tahsilat.Lib.CInterface;
using Tahsilat.Lib.CLib;
using Tahsilat.WS.CIslem;
using Tahsilat.WS.TahsilatServis;
using Xunit;

namespace Backend.Tests.BireyKurumWS
{
    /// <summary>
    /// Creates 002/031/027's objects and 006's (through Numarataj's fixture), then 033's, whose
    /// BVKTAHSILATMAKBUZDETAY some of 006's views read, 022's BVKBEYANDETAYGENTHKCESITLI, which a
    /// declaration's save reads, and 041's BVKTAHAKKUKTECILBASLIK, which 006's accrual tables point
    /// at, and 016's EMOBKURUM, which the mobile service checks, the tables of 022, 025 and 029
    /// that the debt reads join and whose rows a tax item's merge moves; then 006's again for those
    /// views and keys.
    /// </summary>
    public class BireyKurumVt
    {
        public BireyKurumVt()
        {
            // Builds Numarataj's fixture directly, because this class has only one IClassFixture.
            // The order matters throughout the constructor: the tables that views and keys read
            // must exist before those views and keys are created.
            new NumaratajVt();
            // Tahsilat's whole set of objects, built through its own VtOlustur.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            // The mobile service checks the calling institution against 016's EMOBKURUM.
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new EMobil.WS.CVt.VtEMobKurum().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new GenThk.WS.CVt.VtBvkBeyanDetayGenThkCesitli().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Tecil.WS.CVt.VtBvkTahakkukTecilBaslik().DorlezaVtObje());
            // The declaration list of property tax reads 014's last-year accrual.
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VtBvkBeyanHesapEmlak().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VTFn_EmlakBeyanSonYili().DorlezaVtObje());
            // The unit list of an address merge reads 014's free land area of a unit.
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VTFn_EmlakBeyanDoluAlan().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Emlak.WS.CVt.VTFn_EmlakBeyanBosAlan().DorlezaVtObje());
            // The accrual slip reads 022's settings; the debt report reads 025's and 029's declaration
            // details; a tax item's merge moves the rows of 029's advertising and 025's rent declarations.
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new GenThk.WS.CVt.VtGenThkParametre().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Kira.WS.CVt.VtBvkBeyanDetayKira().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Reklam.WS.CVt.VtBvkBeyanKapsamReklam().DorlezaVtObje());
            new BelmeRo.WS.Vt.VtIslem().VtObjeOlustur(new Kira.WS.CVt.VtBvkBeyanHesapKira().DorlezaVtObje());
            // Comes last so that its views and foreign keys find every table created above.
            new BireyKurum.WS.CVt.VtOlustur().GetVtOlustur();
        }
    }

    public partial class BireyKurumWSTests : IClassFixture<BireyKurumVt>
    {
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();
        internal static ServisIstek Istek()
        {
            // Also sets Tarih to today. The hash is fresh on each call, so every service call
            // below builds its own request.
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, Tarih = DateTime.Today, KurumLisans = Lisans }.YeniServisIstek();
        }

        // A register code that no earlier run has used: the tables keep their rows between runs.
        internal static long Kod()
        {
            // Random.Next excludes its upper bound, so codes run from 800000000001 to
            // 800099999999; repeats are possible but unlikely.
            return 800000000000L + Rnd.Next(1, 99999999);
        }

        // A person saved through BvkSicilSV's own KAYIT.
        internal static BvkSicilCL SicilYaz(string adi = "AHMET", long kodu = 0, string eposta = "")
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // The key is set with a plain assignment; the other fields go through SetDegisenler
            // inside the same expression.
            yaz.Sicil.Kodu = kodu > 0 ? kodu : Kod();
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = adi);
            // The surname carries the register code, so the full name "AHMET YILMAZ <code>" is
            // unique, and the screen tests compare against exactly that form.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "YILMAZ " + yaz.Sicil.Kodu);
            if (eposta.Length > 0)
                yaz.Sicil.SetDegisenler(yaz.Sicil.EPosta = eposta);
            // The KAYIT string selects the save branch of Islem; the returned record carries the
            // new Id and KayitEdildimi.
            return new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        [Fact]
        public void SrvVeriTabaniSV_nesneleri_hatasiz_olusturur()
        {
            string hata = new BireyKurum.WS.BireyKurumServis.SrvVeriTabaniSV().VtOlustur(new BireyKurum.Lib.CInterface.VtOlusturType { ServisKontrol = Istek() });
            // Known: foreign keys to tables of modules outside the first commit (the table is made
            // without them).
            string[] bilinen = { "[GUZERGAHPLAKAID,", "[HALDUKKANID," };
            // A null result counts as no error. Each non-empty line must contain one of the known
            // markers, so a line such as "... [HALDUKKANID, ..." passes and any other error line
            // fails the test.
            Assert.Empty((hata ?? "").Split('\n').Where(l => l.Trim().Length > 0 && !bilinen.Any(l.Contains)));
        }

        [Fact]
        public void BvkSicilSV_kaydeder_okur_iptal_eder()
        {
            BvkSicilSV sv = new BvkSicilSV();
            BvkSicilCL kayit = SicilYaz();
            Assert.True(kayit.KayitEdildimi);
            Assert.True(kayit.Id > 0);

            BvkSicilType oku = new BvkSicilType { ServisKontrol = Istek() };
            oku.Sicil.Kodu = kayit.Kodu;
            // OKUKEY finds the person by register code alone.
            BvkSicilCL okunan = sv.Islem("OKUKEY", oku).Sicil;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("AHMET", okunan.Adi);

            BvkSicilType sil = new BvkSicilType { ServisKontrol = Istek() };
            sil.Sicil.Id = kayit.Id;
            // IPTAL needs only the Id.
            Assert.True(sv.Islem("IPTAL", sil).Sicil.IptalEdildimi);
            // The request's hash was used by the first OKUKEY and would now be refused, so a new
            // request replaces it.
            oku.ServisKontrol = Istek();
            Assert.False(sv.Islem("OKUKEY", oku).Sicil.KayitVarmi);
        }

        [Fact]
        public void BvkSicilSV_sube_kaydeder_arar_iptal_eder()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // The branch refers to its person by id through BvkScilId; the branch code is 7.
            yaz.SicilSubeCL.BvkScilId = sicil.Id;
            yaz.SicilSubeCL.Kodu = 7;
            yaz.SicilSubeCL.SetDegisenler(yaz.SicilSubeCL.Adi = "SUBE 7");
            BvkSicilSubeCL sube = new BvkSicilSV().SubeKayit(yaz).SicilSubeCL;
            Assert.True(sube.KayitEdildimi);

            BvkSicilSubeAramaSV sv = new BvkSicilSubeAramaSV();
            // The name filter "SUBE" finds "SUBE 7". The person is new, so exactly one branch
            // comes back.
            DataTable dt = sv.SubeListesi(new BvkSicilSubeAramaType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, SubeAdi = "SUBE" }).Data.Tables[0];
            Assert.Equal("SUBE 7", Assert.Single(dt.Rows.Cast<DataRow>())["ADI"]);
            // A branch is also found by the pair of register code and branch code.
            Assert.Equal(sube.Id, sv.SubeKoduOku(new BvkSicilSubeAramaType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, SubeKodu = 7 }).SicilSubeCL.Id);

            BvkSicilType sil = new BvkSicilType { ServisKontrol = Istek() };
            sil.SicilSubeCL.Id = sube.Id;
            Assert.True(new BvkSicilSV().SubeIptal(sil).SicilSubeCL.IptalEdildimi);
        }

        [Fact]
        public void BvkSicilPlakaSV_kaydeder_okur_listeler_iptal_eder()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkSicilPlakaSV sv = new BvkSicilPlakaSV();
            BvkSicilPlakaType yaz = new BvkSicilPlakaType { ServisKontrol = Istek() };
            yaz.SicilPlaka.SetDegisenler(yaz.SicilPlaka.BvkScilId = sicil.Id);
            yaz.SicilPlaka.SetDegisenler(yaz.SicilPlaka.Plaka1 = 34);
            yaz.SicilPlaka.SetDegisenler(yaz.SicilPlaka.Plaka2 = "AB");
            yaz.SicilPlaka.SetDegisenler(yaz.SicilPlaka.Plaka3 = "123");
            // The plate is stored as three parts, 34, AB and 123, and belongs to the person
            // through BvkScilId.
            BvkSicilPlakaCL plaka = sv.Islem("KAYIT", yaz).SicilPlaka;
            Assert.True(plaka.KayitEdildimi);

            BvkSicilPlakaType oku = new BvkSicilPlakaType { ServisKontrol = Istek() };
            // A new object with plain assignments: OKUKEY finds the plate by owner and the three
            // plate parts together.
            oku.SicilPlaka = new BvkSicilPlakaCL { BvkScilId = sicil.Id, Plaka1 = 34, Plaka2 = "AB", Plaka3 = "123" };
            Assert.Equal(plaka.Id, sv.Islem("OKUKEY", oku).SicilPlaka.Id);
            BvkSicilPlakaType liste = new BvkSicilPlakaType { ServisKontrol = Istek() };
            liste.SicilPlaka.BvkScilId = sicil.Id;
            // Lists the owner's plates; the new person has exactly one.
            Assert.Single(sv.SicilPlakaListe(liste).Data.Tables[0].Rows);

            BvkSicilPlakaType sil = new BvkSicilPlakaType { ServisKontrol = Istek() };
            sil.SicilPlaka.Id = plaka.Id;
            Assert.True(sv.Islem("IPTAL", sil).SicilPlaka.IptalEdildimi);
        }

        [Fact]
        public void BvkSicilSV_listeler_ve_konumlanir()
        {
            BvkSicilCL sicil = SicilYaz("MEHMET");
            BvkSicilSV sv = new BvkSicilSV();
            RaporBvkSicilType rapor = new RaporBvkSicilType { ServisKontrol = Istek() };
            rapor.raporDegisken.Kodu = sicil.Kodu;
            DataRow satir = Assert.Single(sv.SicilListe(rapor).Data.Tables[0].Rows.Cast<DataRow>());
            // MukelefTipi 1, set in SicilYaz, is listed with the type name "Gerçek".
            Assert.Equal("Gerçek", satir["MUKELLEFTIPIADI"]);

            BvkSicilType son = new BvkSicilType { ServisKontrol = Istek(), aramaTuru = 1 };
            // With aramaTuru 1, KAYITSON gives a record whose code is at least the newest
            // person's.
            Assert.True(sv.Islem("KAYITSON", son).Sicil.Kodu >= sicil.Kodu);
            // Liste with aramaKodu returns typed records, and the new person is among them.
            Assert.Contains(sv.Liste(new BvkSicilType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = sicil.Kodu }).Liste, s => s.Id == sicil.Id);
        }

        // A region and a tax item written through 031's own saves.
        static long BolgeYaz()
        {
            SbtBolgeType yaz = new SbtBolgeType { ServisKontrol = Istek() };
            // Random code from 10000 to 99999, reused as the suffix of the name.
            yaz.Bolge.Kodu = Rnd.Next(10000, 99999);
            yaz.Bolge.SetDegisenler(yaz.Bolge.Adi = "BOLGE " + yaz.Bolge.Kodu);
            return new TntBolgeSV().Islem("KAYIT", yaz).Bolge.Id;
        }

        // gecikmeTipi > 0: the item takes a late-payment charge of that type (SBTGECIKMEORANLARI).
        internal static SbtVergiKalemiCL VergiKalemiYaz(int gecikmeTipi = 0)
        {
            SbtVergiGrubuType grup = new SbtVergiGrubuType { ServisKontrol = Istek() };
            grup.vergiGrubu.Kodu = Rnd.Next(10000, 99999);
            SbtButceKoduType butce = new SbtButceKoduType { ServisKontrol = Istek() };
            // The budget code is a string: "8" plus five digits, such as "812345".
            butce.ButceKodu.SetDegisenler(butce.ButceKodu.Kodu = "8" + Rnd.Next(10000, 99999));
            SbtVergiKalemiType yaz = new SbtVergiKalemiType { ServisKontrol = Istek() };
            yaz.VergiKalemi.Kodu = Rnd.Next(100000, 999999);
            // The group and budget code are saved first, because the item stores their ids.
            yaz.VergiKalemi.VergiGrubuId = new TntVergiGrubuSV().Islem("KAYIT", grup).vergiGrubu.Id;
            yaz.VergiKalemi.ButceKoduId = new TntButceKoduSV().Islem("KAYIT", butce).ButceKodu.Id;
            yaz.VergiKalemi.SetDegisenler(yaz.VergiKalemi.Adi = "VERGI " + yaz.VergiKalemi.Kodu);
            if (gecikmeTipi > 0)
            {
                yaz.VergiKalemi.SetDegisenler(yaz.VergiKalemi.GecikmeAlinirmi = 1);
                yaz.VergiKalemi.SetDegisenler(yaz.VergiKalemi.GecikmeTipi = gecikmeTipi);
            }
            return new TntVergiKalemiSV().Islem("KAYIT", yaz).VergiKalemi;
        }

        // A declaration of the person with one accrual line (of a meter reading `suEndexId` if given), through BvkSicilTahakkukSV's Kayit.
        internal static BvkSicilTahakkukType BeyanYaz(BvkSicilCL sicil, SbtVergiKalemiCL vergi, decimal tutar, DateTime? vade = null, long bolumId = 0, int beyanTipi = 51, long suEndexId = 0)
        {
            // The declaration is dated today. Its single accrual line is given in
            // TahakkukDetayList below.
            BvkSicilTahakkukType yaz = new BvkSicilTahakkukType { ServisKontrol = Istek(), ModulKodu = 6, TahakkukDetayKayitEdilsinmi = true, TahakkukTarihi = DateTime.Today };
            if (bolumId > 0)
            {
                yaz.Beyan.SetDegisenler(yaz.Beyan.BagimsizBolumId = bolumId);
                yaz.Beyan.SetDegisenler(yaz.Beyan.HedefId = bolumId);
            }
            // Each declaration gets a region of its own; Kayit refuses a declaration without one.
            yaz.Beyan.SetDegisenler(yaz.Beyan.BolgeId = BolgeYaz());
            yaz.Beyan.SetDegisenler(yaz.Beyan.SicilId = sicil.Id);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanTipi = beyanTipi);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanSekli = 2);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanTarihi = DateTime.Today);
            yaz.Beyan.SetDegisenler(yaz.Beyan.KabulTarihi = DateTime.Today);
            BvkTahakkukDetayCL d = new BvkTahakkukDetayCL();
            d.SetDegisenler(d.VergiKalemiId = vergi.Id);
            // By default the due date lies 40 days in the past. Year and installment number 1 go
            // with it.
            d.SetDegisenler(d.VadeTarihi = vade ?? DateTime.Today.AddDays(-40));
            d.SetDegisenler(d.Yili = DateTime.Today.Year);
            d.SetDegisenler(d.TaksitNo = 1);
            d.SetDegisenler(d.Tutar = tutar);
            d.SetDegisenler(d.Toplam = tutar);
            d.SuEndexId = suEndexId;
            yaz.TahakkukDetayList = new List<BvkTahakkukDetayCL> { d };
            // On success the returned type has IslemSonuc false. On refusal it is true, with the
            // reason in IslemSonucAciklama.
            return new BvkSicilTahakkukSV().Kayit(yaz);
        }

        [Fact]
        public void BvkSicilTahakkukSV_beyan_ve_tahakkuk_kaydeder_okur()
        {
            BvkSicilCL sicil = SicilYaz();
            SbtVergiKalemiCL vergi = VergiKalemiYaz();
            BvkSicilTahakkukType sonuc = BeyanYaz(sicil, vergi, 150m);
            // IslemSonuc false means success; if the assertion fails, the message is shown.
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            Assert.True(sonuc.Beyan.Id > 0);

            BvkSicilTahakkukSV sv = new BvkSicilTahakkukSV();
            // The last declaration's accrual comes back as one row whose TOPLAM is the 150 that
            // was written.
            DataRow satir = Assert.Single(sv.SonTahakkukGetir(new BvkSicilTahakkukType { ServisKontrol = Istek(), SonBeyanId = sonuc.Beyan.Id }).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal(150m, Convert.ToDecimal(satir["TOPLAM"]));
            // The accrual line is found by the pair of declaration and tax item.
            Assert.True(sv.TahakkukDetayIdGetir(new BvkSicilTahakkukType { ServisKontrol = Istek(), SonBeyanId = sonuc.Beyan.Id, VergiKalemiId = vergi.Id }).BvkTahakkukDetayId > 0);
            Assert.Equal(sicil.Id, new BvkBeyanListeSV().BeyanOkuID(new BvkBeyanCL { Id = sonuc.Beyan.Id }).SicilId);

            // A person with a declaration is not deleted.
            BvkSicilType sil = new BvkSicilType { ServisKontrol = Istek() };
            sil.Sicil.Id = sicil.Id;
            // The refusal arrives as text in SonucAciklama; nothing is thrown.
            Assert.Equal("Bu Sicile Ait Beyan Var Silemezsiniz", new BvkSicilSV().Islem("IPTAL", sil).Sicil.SonucAciklama);
        }

        [Fact]
        public void BvkSicilTahakkukSV_bolgesiz_beyani_reddeder()
        {
            BvkSicilTahakkukType yaz = new BvkSicilTahakkukType { ServisKontrol = Istek() };
            yaz.Beyan.SicilId = SicilYaz().Id;
            // The declaration carries nothing but SicilId.
            BvkSicilTahakkukType sonuc = new BvkSicilTahakkukSV().Kayit(yaz);
            Assert.True(sonuc.IslemSonuc);
            Assert.StartsWith("Bölge tanımlı değil", sonuc.IslemSonucAciklama);
        }

        [Fact]
        public void BvkBeyanListeSV_sicilin_beyanlarini_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkSicilTahakkukType sonuc = BeyanYaz(sicil, VergiKalemiYaz(), 80m);
            BvkBeyanListeType liste = new BvkBeyanListeType { ServisKontrol = Istek() };
            // BolumTipi 1 is the same value used for file numbers of declaration type 51 below.
            liste.BeyanListe.BolumTipi = 1;
            liste.BeyanListe.BvkSicilId = sicil.Id;
            DataRow satir = Assert.Single(new BvkBeyanListeSV().BeyanListesi(liste).Data.Tables["BEYANLISTE"].Rows.Cast<DataRow>());
            Assert.Equal(sonuc.Beyan.Id, Convert.ToInt64(satir["ID"]));
            // The list shows the declaration's state as the text "Aktif".
            Assert.Equal("Aktif", satir["AKTIF"]);
        }

        [Fact]
        public void BvkDuzeltmeIadeParametreSV_kaydeder_okur()
        {
            BvkDuzeltmeIadeParametreSV sv = new BvkDuzeltmeIadeParametreSV();
            BvkDuzeltmeIadeParametreType oku = new BvkDuzeltmeIadeParametreType { ServisKontrol = Istek() };
            // Reads the current parameters and saves them back unchanged, a full round trip
            // through OKU and KAYIT.
            BvkDuzeltmeIadeParametreCL p = sv.Islem("OKU", oku).DuzeltmeIadeParametre;
            BvkDuzeltmeIadeParametreType yaz = new BvkDuzeltmeIadeParametreType { ServisKontrol = Istek(), DuzeltmeIadeParametre = p };
            Assert.True(sv.Islem("KAYIT", yaz).DuzeltmeIadeParametre.KayitEdildimi);
        }

        [Fact]
        public void BvkSrvSicilListesiSV_sicil_arar()
        {
            BvkSicilCL sicil = SicilYaz();
            // The lowercase "ahmet" still finds AHMET. The other criteria are all -33.
            DataTable dt = new BvkSrvSicilListesiSV().BinaListesi(new BvkBeyanSicilSorguKriteri { Istek = Istek(), SicilNo = sicil.Kodu, SicilGrup = -33, VergiNo = -33, TCKimlikNo = -33, MeslekOdasi = -33, Adi = "ahmet" });
            // This search spells the type "GERÇEK", in capitals, unlike the "Gerçek" of
            // SicilListe.
            Assert.Equal("GERÇEK", Assert.Single(dt.Rows.Cast<DataRow>())["MUKELLEFTIP"]);
        }

        [Fact]
        public void BvkSicilDosyaNoSV_kaydeder_okur_ve_baska_sicile_vermez()
        {
            BvkSicilDosyaNoSV sv = new BvkSicilDosyaNoSV();
            long bolge = BolgeYaz(), dosyaNo = Rnd.Next(1000, 999999);
            BvkSicilCL sicil = SicilYaz();
            BvkSicilDosyaNoType yaz = new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = bolge, BolumTipi = 1, BeyanTipi = 51, DosyaNo = dosyaNo, SicilKodu = sicil.Kodu };
            // IslemSonuc false: the free file number is saved.
            Assert.False(sv.Kayit(yaz).IslemSonuc);
            Assert.Equal(dosyaNo, sv.DosyaNoOku(new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = bolge, BolumTipi = 1, BeyanTipi = 51, SicilKodu = sicil.Kodu }).DosyaNo);

            // New request, because the previous hash has been used.
            yaz.ServisKontrol = Istek();
            yaz.SicilKodu = SicilYaz().Kodu;
            BvkSicilDosyaNoType ret = sv.Kayit(yaz);
            Assert.True(ret.IslemSonuc);
            // The same region, type and number for a second person is refused, and the message
            // names the code of the person who holds it.
            Assert.StartsWith("Dosya numarası " + sicil.Kodu, ret.IslemSonucAciklama);
        }

        // The gap report of a region from 5 to 7 with only 7 given names 5 and 6 as free.
        [Fact]
        public void BvkRaporlarSV_dosya_no_listesi_baslangic_numarasini_bosluga_katar()
        {
            long bolge = BolgeYaz();
            new BvkSicilDosyaNoSV().Kayit(new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = bolge, BolumTipi = 1, BeyanTipi = 51, DosyaNo = 7, SicilKodu = SicilYaz().Kodu });
            // Range 5 to 7 with RaporTipi 1: only 7 has a holder, so 5 and 6 come back as one
            // free-range row.
            DataTable dt = new BvkRaporlarSV().DosyaNoListesi(new DosyaNoListesiType { ServisKontrol = Istek(), BolgeId = bolge, BolumTipi = 1, BeyanTipi = 51, BslDosyaNo = 5, BtsDosyaNo = 7, RaporTipi = 1 }).Data.Tables["DOSYA"];
            Assert.Equal("5 İLE 6 ARASINDAKİ DOSYALAR HERHANGİ BİR SİCİLE ATANMAMIŞ", Assert.Single(dt.Rows.Cast<DataRow>())["BILGI"]);
        }

        // File 5 held by two taxpayers (declaration types 51 and 52) and file 8: 8 is still found, so the gap is 6-7.
        [Fact]
        public void BvkRaporlarSV_dosya_no_listesi_ayni_numaradan_sonrakileri_bulur()
        {
            long bolge = BolgeYaz();
            // Three new persons, one for each pair of declaration type and file number; each save
            // must succeed.
            foreach (var (beyanTipi, dosyaNo) in new[] { (51, 5), (52, 5), (51, 8) })
                Assert.False(new BvkSicilDosyaNoSV().Kayit(new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = bolge, BolumTipi = 1, BeyanTipi = beyanTipi, DosyaNo = dosyaNo, SicilKodu = SicilYaz().Kodu }).IslemSonuc);
            DataTable dt = new BvkRaporlarSV().DosyaNoListesi(new DosyaNoListesiType { ServisKontrol = Istek(), BolgeId = bolge, BolumTipi = 1, BeyanTipi = 51, BslDosyaNo = 5, BtsDosyaNo = 8, RaporTipi = 3 }).Data.Tables["DOSYA"];
            // Only the first 10 characters are compared: "6 İLE 7 ARASINDAKİ..." cut to 10 gives
            // "6 İLE 7 AR". The report asks for type 51 and still lists file 5 twice, once for
            // each holder.
            Assert.Equal(new[] { "DOSYA NO:5", "DOSYA NO:5", "6 İLE 7 AR", "DOSYA NO:8" }, dt.Rows.Cast<DataRow>().Select(r => r["BILGI"].ToString().Substring(0, 10)));
        }

        // The screens that find a person by code before their own work.
        [Fact]
        public void Sicil_okuyan_servisler_kisiyi_koduyla_bulur()
        {
            BvkSicilCL sicil = SicilYaz("AYSE");
            string adSoyad = "AYSE YILMAZ " + sicil.Kodu;
            // Each screen builds the full name from first name and surname.
            Assert.Equal(adSoyad, new BvkTumGelirSV().SicilOku(new TumGelirType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu }).Data.Tables["SICIL"].Rows[0]["ADSOYAD"]);
            Assert.Equal(adSoyad, new BvkBeyanTasimaSV().SicilOku(new BvkBeyanTasimaType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu }).SicilAdiSoyadi);
            Assert.Equal(adSoyad, new BvkRaporlarMuhasebeSV().SicilOkuKey(new BvkMuhasebeListesiSorguType { ServisKontrol = Istek(), BslSicilKodu = sicil.Kodu }).SicilAdi);
            Assert.Equal(sicil.Id, new BvkEmanetDurumSV().Islem(new EmanetDurumType { ServisKontrol = Istek(), Sicil = new BvkSicilCL { Kodu = sicil.Kodu } }).Sicil.Id);
            Assert.Equal(sicil.Id, new SuAbonBorcSV().AboneOkuKey(new BvkAboneType { ServisKontrol = Istek(), aramaKodu = sicil.Kodu }).Sicil.Id);
            Assert.Equal(sicil.Id, new BvkTcKpsGuncellemeSV().SicilOkuKey(new TcKpsGuncellemeType { ServisKontrol = Istek(), Kodu = sicil.Kodu }).Sicil.Id);
            Assert.Equal(sicil.Id, new BvkSmsGonderimSV().SicilOkuKey(new BvkSmsGonderimType { ServisKontrol = Istek(), Sicil = new BvkSicilCL { Kodu = sicil.Kodu } }).Sicil.Id);
            Assert.Equal(sicil.Id, new BvkSicilBirlestirmeSV().SicilOku(new BvkSicilBirlestirmeType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu }).sicil.Id);

            // An unused code makes IslemSonuc true with a message; nothing is thrown.
            BvkSicilBirlestirmeType yok = new BvkSicilBirlestirmeSV().SicilOku(new BvkSicilBirlestirmeType { ServisKontrol = Istek(), SicilKodu = Kod() });
            Assert.True(yok.IslemSonuc);
            Assert.Equal("Sicil tanımlı değil", yok.IslemSonucAciklama);
            // No code at all gets its own message.
            Assert.Equal("Sicil Kodu tanımlı değil", new BvkTcKpsGuncellemeSV().SicilKayit(new TcKpsGuncellemeType { ServisKontrol = Istek() }).IslemSonucAciklama);
        }

        [Fact]
        public void BvkAnalizlerSV_aralikta_kullanilan_sicil_kodlarini_listeler()
        {
            // Codes from 9000000001 to 9099999999, outside Kod's range, so the two ranges never
            // collide.
            long kod = 9000000000L + Rnd.Next(1, 99999999);
            SicilYaz(kodu: kod);
            DataTable dt = new BvkAnalizlerSV().BosSicilKodlari(new AnalizlerType { ServisKontrol = Istek(), BslSicilKodu = kod, BtsSicilKodu = kod + 1 }).Data.Tables["BOSSICILLER"];
            // Of the range kod to kod+1, only kod has a person, so BOSSICILLER comes back with
            // exactly that one code.
            Assert.Equal(kod, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["KODU"]));
        }

        [Fact]
        public void BvkSmsGonderimSV_mesaj_parametresini_kaydeder_ve_kodla_okur()
        {
            BvkSmsGonderimSV sv = new BvkSmsGonderimSV();
            // Random message code, so this run's parameter is found again by its code.
            long kod = Rnd.Next(100000, 999999);
            BvkSmsGonderimType yaz = new BvkSmsGonderimType { ServisKontrol = Istek() };
            yaz.MesajParametreCL.SetDegisenler(yaz.MesajParametreCL.Kodu = kod);
            yaz.MesajParametreCL.SetDegisenler(yaz.MesajParametreCL.Aciklama = "BORCUNUZ VAR");
            Assert.True(sv.ParametreKayit(yaz).MesajParametreCL.KayitEdildimi);
            BvkSmsGonderimType oku = new BvkSmsGonderimType { ServisKontrol = Istek() };
            oku.MesajParametreCL.Kodu = kod;
            Assert.Equal("BORCUNUZ VAR", sv.ParametreOku(oku).MesajParametreCL.Aciklama);
        }

        // The mobile service answers only an institution saved through 016 with its password.
        [Fact]
        public void EMobilBireyKurumSV_kurumu_dogrular_ve_sicili_verir()
        {
            EMobil.Lib.CInterface.EMobKurumType kurum = new EMobil.Lib.CInterface.EMobKurumType { ServisKontrol = Istek() };
            // A multiple of 100000: for example 1234 gives 123400000.
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Kodu = 100000L * Rnd.Next(1000, 9999));
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Adi = "MOBIL KURUM");
            kurum.KurumCL.SetDegisenler(kurum.KurumCL.Sifre = "gizli");
            // The code is taken from the save's answer.
            long kurumKodu = new EMobil.WS.EMobilServis.EMobKurumSV().Kayit(kurum).KurumCL.Kodu;
            BvkSicilCL sicil = SicilYaz("ALI");
            // Calls the mobile read with a given password and register code, as the calling
            // institution.
            Func<string, long, BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilOkuCType> sor = (sifre, kodu) => new EMobilBireyKurumSV().SicilOku(new BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilOkuGType
            {
                SicilKodu = kodu,
                KurumSorguCLib = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = Lisans, Kodu = kurumKodu, Sifre = sifre }
            });
            BireyKurum.Lib.EMobil.Type.EMobilBireyKurumSicilOkuCType sonuc = sor("gizli", sicil.Kodu);
            // HataKodu 0 marks success; the person's data arrives in SicilCLib.
            Assert.Equal(0, sonuc.HataCLib.HataKodu);
            Assert.Equal("ALI", sonuc.SicilCLib.Adi);
            // A wrong institution password gives 3, and an unused register code gives 15011.
            Assert.Equal(3, sor("yanlis", sicil.Kodu).HataCLib.HataKodu);
            Assert.Equal(15011, sor("gizli", Kod()).HataCLib.HataKodu);
        }

        // Kayit writes the whole permission set again: earlier rows go, a user id of 0 gets no row.
        [Fact]
        public void BireyKurumYetkiSV_yetkileri_yeniden_yazar_ve_kullanicilarla_listeler()
        {
            BireyKurumYetkiSV sv = new BireyKurumYetkiSV();
            BireyKurumYetkiType ilk = new BireyKurumYetkiType { ServisKontrol = Istek() };
            ilk.Liste.Add(new BireyKurumYetkiCL { KullaniciId = 1, KimlikYetkiVarmı = 0, AdresYetkiVarmı = 1 });
            // First write: user 1 with KIMLIKYETKIVARMI 0 and ADRESYETKIVARMI 1.
            sv.Kayit(ilk);
            BireyKurumYetkiType yaz = new BireyKurumYetkiType { ServisKontrol = Istek() };
            yaz.Liste.Add(new BireyKurumYetkiCL { KullaniciId = 1, KimlikYetkiVarmı = 1, AdresYetkiVarmı = 0 });
            yaz.Liste.Add(new BireyKurumYetkiCL { KullaniciId = 0, KimlikYetkiVarmı = 1, AdresYetkiVarmı = 1 });
            sv.Kayit(yaz);

            DataTable dt = sv.BeyanTipiOku(new BireyKurumYetkiType { ServisKontrol = Istek() }).Data.Tables["BIREYKURUMYETKI"];
            // User 1 has exactly one row, and it holds the second write's values.
            DataRow r = Assert.Single(dt.Rows.Cast<DataRow>(), x => Convert.ToInt64(x["KULLANICIID"]) == 1);
            Assert.Equal(1, Convert.ToInt32(r["KIMLIKYETKIVARMI"]));
            Assert.Equal(0, Convert.ToInt32(r["ADRESYETKIVARMI"]));
            // Counting the whole table shows that the first write's row is gone and that user 0
            // got no row.
            Assert.Equal(1L, Convert.ToInt64(BelmeRo.WS.Vt.VtIslem.ExecuteScalar("SELECT COUNT(*) FROM BIREYKURUMYETKI")));
        }

        // The units of the old building move to the new one, then the old building is cancelled.
        [Fact]
        public void BvkAdresBirlesmeSV_bolumleri_yeni_binaya_tasir_eski_binayi_iptal_eder()
        {
            NumaratajWSTests.Adres eski = NumaratajWSTests.AdresYaz(), yeni = NumaratajWSTests.AdresYaz();
            // BinaKayit works by the ids of the old and new building.
            AdresBirlesmeType sonuc = new BvkAdresBirlesmeSV().BinaKayit(new AdresBirlesmeType { ServisKontrol = Istek(), eskiId = eski.Bina.Id, yeniId = yeni.Bina.Id });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);

            NumBagimsizBolumType bolum = new NumBagimsizBolumType { ServisKontrol = Istek() };
            bolum.BagimsizBolumBilgi.Id = eski.Bolum.Id;
            // The old building's unit now points at the new building.
            Assert.Equal(yeni.Bina.Id, new NumBagimsizBolumSV().Islem("OKUID", bolum).BagimsizBolumBilgi.NumBinaid);
            NumBinaType bina = new NumBinaType { ServisKontrol = Istek() };
            bina.BinaBilgi.Id = eski.Bina.Id;
            // The old building no longer reads.
            Assert.False(new NumBinaSV().Islem("OKUID", bina).BinaBilgi.KayitVarmi);

            // The new building's unit list shows the moved unit with the building's free land area
            // (500, no declaration holding any of it).
            NumBinaType alan = new NumBinaType { ServisKontrol = Istek(), BinaBilgi = yeni.Bina };
            // Sets the new building's land area to 500 before listing, so that a known free area
            // can be checked.
            alan.BinaBilgi.SetDegisenler(alan.BinaBilgi.ArsaAlani = 500);
            new NumBinaSV().Islem("KAYIT", alan);
            DataRow r = Assert.Single(new BvkAdresBirlesmeSV().BagimsizBolumDoldur(new AdresBirlesmeType { ServisKontrol = Istek(), aramaBinaId = yeni.Bina.Id })
                .Data.Tables["NUMBAGIMSIZBOLUM"].Rows.Cast<DataRow>(), x => Convert.ToInt64(x["ID"]) == eski.Bolum.Id);
            // No declaration holds any of the 500, so the whole area comes back as free.
            Assert.Equal(500m, Convert.ToDecimal(r["BOSARSAALANI"]));
        }

        // Merging units moves the old unit's declarations after the new unit's last one, logs each
        // move, and cancels the old unit.
        [Fact]
        public void BvkAdresBirlesmeSV_bolum_birlesmesi_beyanlari_tasir_ve_eski_bolumu_iptal_eder()
        {
            NumaratajWSTests.Adres eski = NumaratajWSTests.AdresYaz(), yeni = NumaratajWSTests.AdresYaz();
            // The declaration belongs to the old unit, through both BagimsizBolumId and HedefId.
            BvkSicilTahakkukType beyan = BeyanYaz(SicilYaz(), VergiKalemiYaz(), 30m, bolumId: eski.Bolum.Id);
            // BagimsiKayit moves the units' declarations, dated IslemTarihi.
            AdresBirlesmeType sonuc = new BvkAdresBirlesmeSV().BagimsiKayit(new AdresBirlesmeType { ServisKontrol = Istek(), eskiId = eski.Bolum.Id, yeniId = yeni.Bolum.Id, IslemTarihi = DateTime.Today });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);

            BvkBeyanCL okunan = new BvkBeyanListeSV().BeyanOkuID(new BvkBeyanCL { Id = beyan.Beyan.Id });
            Assert.Equal(yeni.Bolum.Id, okunan.BagimsizBolumId);
            Assert.Equal(yeni.Bolum.Id, okunan.HedefId);
            // The new unit had no declarations, so the moved one becomes number 1.
            Assert.Equal(1, okunan.BeyanSira);
            // One log row for the moved declaration, holding the old and new unit ids.
            DataRow tasima = Assert.Single(BelmeRo.WS.Vt.VtIslem.ExecuteReader("SELECT * FROM BVKBEYANTASIMA WHERE BVKBEYANID = " + beyan.Beyan.Id).Rows.Cast<DataRow>());
            Assert.Equal(eski.Bolum.Id, Convert.ToInt64(tasima["NUMBAGIMSIZBOLUMIDESKI"]));
            Assert.Equal(yeni.Bolum.Id, Convert.ToInt64(tasima["NUMBAGIMSIZBOLUMIDYENI"]));
            NumBagimsizBolumType bolum = new NumBagimsizBolumType { ServisKontrol = Istek() };
            bolum.BagimsizBolumBilgi.Id = eski.Bolum.Id;
            Assert.False(new NumBagimsizBolumSV().Islem("OKUID", bolum).BagimsizBolumBilgi.KayitVarmi);
        }

        // The file screen lists a person's declarations and file numbers by register code.
        [Fact]
        public void BvkListeDosyaSv_sicilin_beyanlarini_ve_dosya_numarasini_listeler()
        {
            BvkSicilCL sicil = SicilYaz("FATMA");
            BvkSicilTahakkukType beyan = BeyanYaz(sicil, VergiKalemiYaz(), 60m);
            long dosyaNo = Rnd.Next(1000, 999999);
            // The file number is saved under a fresh region, with BolumTipi 1 and declaration type
            // 51.
            new BvkSicilDosyaNoSV().Kayit(new BvkSicilDosyaNoType { ServisKontrol = Istek(), BolgeId = BolgeYaz(), BolumTipi = 1, BeyanTipi = 51, DosyaNo = dosyaNo, SicilKodu = sicil.Kodu });

            BvkListeDosyaSv sv = new BvkListeDosyaSv();
            // This list is asked for with BolumTipi 5, while the file numbers use BolumTipi 1.
            DataRow b = Assert.Single(sv.BeyanDoldur(new DosyaListesiType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu, BolumTipi = 5 }).Data.Tables["BEYANLAR"].Rows.Cast<DataRow>());
            Assert.Equal(beyan.Beyan.Id, Convert.ToInt64(b["BVKBEYANID"]));
            Assert.Equal("FATMA YILMAZ " + sicil.Kodu, b["ADSOYAD"]);
            Assert.Equal("AKTİF", b["DURUM"]);
            // An empty name and an empty title leave the search to the register code alone.
            DataRow d = Assert.Single(sv.DosyaNoDoldur(new DosyaListesiType { ServisKontrol = Istek(), BolumTipi = 1, BeyanTipi = 51, SicilKodu = sicil.Kodu, SicilAdSoyad = "", Unvan = "" }).Data.Tables["LISTE"].Rows.Cast<DataRow>());
            Assert.Equal(dosyaNo, Convert.ToInt64(d["DOSYANO"]));
            Assert.Equal(sicil.Id, Convert.ToInt64(d["ID"]));
            Assert.Equal(sicil.Id, sv.BeyanOku(new DosyaListesiType { ServisKontrol = Istek(), BeyanId = beyan.Beyan.Id }).Beyan.SicilId);

            // A large random number used as a declaration id finds nothing; IslemSonuc is true,
            // with a message.
            DosyaListesiType yok = sv.BeyanOku(new DosyaListesiType { ServisKontrol = Istek(), BeyanId = Kod() });
            Assert.True(yok.IslemSonuc);
            Assert.Equal("Beyan tanımsız", yok.IslemSonucAciklama);
        }

        // A merge points the accrual lines at the new item and deletes the old item.
        [Fact]
        public void BvkVergiKalemiBirlestirmeSV_tahakkuku_yeni_kaleme_tasir_eski_kalemi_siler()
        {
            SbtVergiKalemiCL eski = VergiKalemiYaz(), yeni = VergiKalemiYaz();
            BvkSicilTahakkukType beyan = BeyanYaz(SicilYaz(), eski, 120m);
            BvkVergiKalemiBirlestirmeSV sv = new BvkVergiKalemiBirlestirmeSV();
            // The two items are named by their codes, not their ids.
            SbtVergiKalemiBirlestirmeType sonuc = sv.Kayit(new SbtVergiKalemiBirlestirmeType { ServisKontrol = Istek(), aramaKodu = eski.Kodu, aramayeniKodu = yeni.Kodu });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);

            // The declaration's accrual line is now found under the new item's id.
            Assert.True(new BvkSicilTahakkukSV().TahakkukDetayIdGetir(new BvkSicilTahakkukType { ServisKontrol = Istek(), SonBeyanId = beyan.Beyan.Id, VergiKalemiId = yeni.Id }).BvkTahakkukDetayId > 0);
            Assert.Equal(yeni.Id, sv.OkuKey(new SbtVergiKalemiBirlestirmeType { ServisKontrol = Istek(), aramaKodu = yeni.Kodu }).VergiKalemi.Id);
            // The old code no longer reads: IslemSonuc true with a message.
            SbtVergiKalemiBirlestirmeType oku = sv.OkuKey(new SbtVergiKalemiBirlestirmeType { ServisKontrol = Istek(), aramaKodu = eski.Kodu });
            Assert.True(oku.IslemSonuc);
            Assert.Equal("Vergi Kalemi tanımlı değil", oku.IslemSonucAciklama);
        }

        // Both items are checked before anything is written: the old item stays when the new is unknown.
        [Fact]
        public void BvkVergiKalemiBirlestirmeSV_tanimsiz_kalemle_birlestirmez()
        {
            SbtVergiKalemiCL vergi = VergiKalemiYaz();
            BvkVergiKalemiBirlestirmeSV sv = new BvkVergiKalemiBirlestirmeSV();
            // VergiKalemiYaz gives codes from 100000 to 999999, so the seven-digit 9999999 is
            // never an item; each side is refused with its own message.
            Assert.Equal("Eski Vergi Kalemi tanımlı değil", sv.Kayit(new SbtVergiKalemiBirlestirmeType { ServisKontrol = Istek(), aramaKodu = 9999999, aramayeniKodu = vergi.Kodu }).IslemSonucAciklama);
            Assert.Equal("Yeni Vergi Kalemi tanımlı değil", sv.Kayit(new SbtVergiKalemiBirlestirmeType { ServisKontrol = Istek(), aramaKodu = vergi.Kodu, aramayeniKodu = 9999999 }).IslemSonucAciklama);
            // After the refused merges the item still reads by its code.
            Assert.Equal(vergi.Id, sv.OkuKey(new SbtVergiKalemiBirlestirmeType { ServisKontrol = Istek(), aramaKodu = vergi.Kodu }).VergiKalemi.Id);
        }

        // A paid receipt for one accrual line of the person, through 033's own collection save at
        // desk 555, the mobile desk: the receipt parameters and the desk first, then TahsilatKayit.
        internal static TahsilatKayitSonuc MakbuzYaz(BvkSicilCL sicil, decimal tutar, out long detayId)
        {
            TahsilatGenelParametreSV parametre = new TahsilatGenelParametreSV();
            List<TahsilatGenelParametreCL> liste = parametre.Islem("LISTE", new TahsilatGenelParametreType { ServisKontrol = Istek() }).GenelParametreListe;
            // The general row is KayitTipi 1 with Sira 0; when it is missing it is added to the
            // list, and it gets 10 receipt lines unless it already has more than zero.
            TahsilatGenelParametreCL genel = liste.FirstOrDefault(p => p.KayitTipi == 1 && p.Sira == 0);
            if (genel == null)
                liste.Add(genel = new TahsilatGenelParametreCL { KayitTipi = 1, Sira = 0 });
            if (genel.MakbuzSatirSayisi <= 0)
                genel.MakbuzSatirSayisi = 10;
            // Sira 51 is the same number as the declaration type 51 of the line paid below.
            if (!liste.Any(p => p.KayitTipi == 2 && p.Sira == 51))
                liste.Add(new TahsilatGenelParametreCL { KayitTipi = 2, Sira = 51, MakbuzSatiriTutarYazmaSekli = 1 });
            // The whole list is written back in one save.
            parametre.Islem("KAYIT", new TahsilatGenelParametreType { ServisKontrol = Istek(), GenelParametreListe = liste });

            TahsilatVezneType vezne = new TahsilatVezneType { ServisKontrol = Istek() };
            vezne.Vezne.Kodu = 555;
            // The desk is read by code first and saved only when missing, so later runs reuse it.
            TahsilatVezneCL mobil = new TahsilatVezneSV().Islem("OKUKEY", vezne).Vezne;
            if (!mobil.KayitVarmi)
            {
                // The OKUKEY used this request's hash, so a new request replaces it.
                vezne.ServisKontrol = Istek();
                vezne.Vezne.SetDegisenler(vezne.Vezne.Kodu = 555);
                vezne.Vezne.SetDegisenler(vezne.Vezne.Adi = "MOBIL VEZNE");
                mobil = new TahsilatVezneSV().Islem("KAYIT", vezne).Vezne;
            }

            SbtVergiKalemiCL vergi = VergiKalemiYaz();
            BvkSicilTahakkukType beyan = BeyanYaz(sicil, vergi, tutar);
            // The id of the accrual line to pay, found by declaration and tax item.
            detayId = new BvkSicilTahakkukSV().TahakkukDetayIdGetir(new BvkSicilTahakkukType { ServisKontrol = Istek(), SonBeyanId = beyan.Beyan.Id, VergiKalemiId = vergi.Id }).BvkTahakkukDetayId;
            // The tick count makes a log number for each call.
            TahsilatKayitMakbuzBaslik baslik = new TahsilatKayitMakbuzBaslik { TahsilatYili = DateTime.Today.Year, VezneId = mobil.Id, MakbuzKesilirmi = "E", MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON", KesilecekSeri = "M", MakbuzTarihi = DateTime.Today, OdemeTarihi = DateTime.Today, OdemeSekli = 1, SicilId = sicil.Id, LogIslemNo = DateTime.Now.Ticks.ToString() };
            // Tutar, Toplam and SonucToplam all carry the full amount, so the line is paid in
            // full.
            TahsilatBorcSecilenler borc = new TahsilatBorcSecilenler { TahakkukDetayId = detayId, Tutar = tutar, Toplam = tutar, SonucToplam = tutar, VadeTarihi = DateTime.Today.AddDays(-40), BolumTipi = 5, BeyanTipi = 51, TaksitNo = 1, EmlakBorcSekli = 1, VergiKalemiId = vergi.Id };
            return new TahsilatIslemiCI().TahsilatKayit(baslik, new List<TahsilatBorcSecilenler> { borc }, Istek());
        }

        // The receipt screen reads an accrual line's head and the receipt lines paid for it; an
        // unknown receipt gets the code's message.
        [Fact]
        public void BvkThkTahMakbuzSV_tahakkuk_satirinin_makbuzunu_okur()
        {
            BvkSicilCL sicil = SicilYaz("KEMAL");
            TahsilatKayitSonuc makbuz = MakbuzYaz(sicil, 75m, out long detayId);
            // HataKodu 0 means the receipt was saved; otherwise the message is shown.
            Assert.True(makbuz.HataKodu == 0, makbuz.HataAciklama);

            BvkThkTahMakbuzSV sv = new BvkThkTahMakbuzSV();
            // Read by the accrual line's id.
            BvkThkTahMakbuzType sonuc = sv.MakbuzDetayOku(new BvkThkTahMakbuzType { ServisKontrol = Istek(), TahakkukDetayId = detayId });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            Assert.Equal(75m, sonuc.Tahakkuk);
            // The accrual text starts with the installment number and the item name: TaksitNo 1
            // and "VERGI <code>" give "1/VERGI <code>".
            Assert.StartsWith("1/VERGI ", sonuc.TahakkukAciklama);
            DataRow r = Assert.Single(sonuc.Data.Tables["MAKBUZDETAY"].Rows.Cast<DataRow>());
            Assert.Equal(75m, Convert.ToDecimal(r["SONUCTOPLAM"]));
            Assert.Equal("KEMAL", r["ADI"]);
            Assert.Equal(sicil.Kodu.ToString(), r["SICILKODU"]);
            // The receipt line carries the number that TahsilatKayit gave first.
            Assert.Equal(makbuz.IlkMakbuzNo, Convert.ToInt64(r["MAKBUZNO"]));

            // A random id that is not a receipt gets IslemSonuc true and the message.
            BvkThkTahMakbuzType yok = sv.MakbuzDetayOku(new BvkThkTahMakbuzType { ServisKontrol = Istek(), MakbuzBaslikId = Kod() });
            Assert.True(yok.IslemSonuc);
            Assert.Equal("Makbuz bilgisi bulunamadı", yok.IslemSonucAciklama);
        }
    }
}
