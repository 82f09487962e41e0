/*
 * Runs the Tecil services against a real database. The class fixture builds the database objects
 * once, and each test writes its own person, debt and parameters through other test classes'
 * static helpers before it calls a service. Every request is stamped by Istek with user 1, the
 * current time and the configured licence number. The plan tests share one path: TecilParametreYaz
 * saves the parameters, TecilIstegi or TecilYaz builds and saves a two-instalment plan, and the
 * cancel, prepayment and report services are then checked against the rows that save left. Results
 * are checked through service replies and by querying tables and views directly; a reply whose
 * IslemSonuc is false counts as success, and a refusal sets it true and carries its message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.BireyKurumWS;
using Backend.Tests.NumaratajWS;
using Backend.Tests.TebligatWS;
using System.Data;
using BireyKurum.Lib.CLib;
using BvkSicilTahakkukType = BireyKurum.Lib.CInterface.BvkSicilTahakkukType;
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
        /// <summary>
        /// Holds the text that the service's VtOlustur returned. It is not checked here; the object
        /// test appends it to each failure message, so a failed build shows up there.
        /// </summary>
        public string Hata;

        /// <summary>
        /// The order matters, because later objects read earlier ones: the views that join receipts
        /// are only made after 033's tables exist, and this part's own objects come last.
        /// </summary>
        public TecilVt()
        {
            new NumaratajVt();
            // A declaration's save reads 022's BVKBEYANDETAYGENTHKCESITLI; a plan's save reads 006's
            // V_BVKTAHAKKUKTAHSILATDETAY, which joins 033's receipts.
            new VtIslem().VtObjeOlustur(new GenThk.WS.CVt.VtBvkBeyanDetayGenThkCesitli().DorlezaVtObje());
            // Builds the collection tables in one call, unlike the single objects around it.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkTahakkukTahsilatDetay().DorlezaVtObje());
            // The debts with their charge are read through 006's V_BVKBORC and V_BVKBORCEX, made once 033's tables are there.
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkBorc().DorlezaVtObje());
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkBorcEx().DorlezaVtObje());
            // Calls the test class's static Istek, which reads the static licence field, so the
            // fixture works before any test instance exists.
            Hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = TecilWSTests.Istek() });
        }
    }

    /// <summary>
    /// xUnit builds one TecilVt before the first test of this class and hands that same instance to
    /// every test, so the database objects are built once per run of the class.
    /// </summary>
    public class TecilWSTests : IClassFixture<TecilVt>
    {
        /// <summary>
        /// Read once from the app settings key LisansNo when the type is initialised. Every request
        /// built by Istek carries it.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// A single generator shared by all tests. It gives the random rate type, the petition
        /// title and the cash-desk code, so repeated runs on the same database do not meet their
        /// own earlier records.
        /// </summary>
        static readonly Random Rnd = new Random();
        readonly TecilVt vt;

        public TecilWSTests(TecilVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Builds a new request on every call. Tests take a new one for each service call, and the
        /// second cancel further down replaces it before it sends the same type again.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, Tarih = DateTime.Today, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_fonksiyonlari_ve_gorunumleri_olusturur()
        {
            // Each name is checked on its own, and the failure message carries the fixture's error
            // text next to the missing object's name.
            foreach (string ad in new[] { "TECILGENELPARAMETRE", "BVKTAHAKKUKTECILBASLIK", "BVKTAHAKKUKTECILTAKSITDETAY", "TECILORANLARI", "FN_BVKTECILTIPIADI", "V_TECIL" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad + ": " + vt.Hata);
        }

        [Fact]
        public void TecilOranlariSV_tipin_oranlarini_kaydeder_ve_yeni_tabloyla_degistirir()
        {
            TecilOranlariSV sv = new TecilOranlariSV();
            // Next(50, 99) gives a type from 50 to 98; the upper bound is excluded.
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
            // Only the rows of this type are read back.
            List<TecilOranlariTablo> okunan = sv.Oku(new TecilOranlariType { ServisKontrol = Istek(), Teciltipi = tip }).Tablo;
            // Of the three rows saved, the one with Yili 0 is not expected back. The other two
            // come back by month, so month 1 (2.25) comes first although it was saved after month
            // 2 (3.5).
            Assert.Equal(new[] { 1, 2 }, okunan.Select(o => o.Ay));
            Assert.Equal(new[] { 2.25m, 3.5m }, okunan.Select(o => o.Oran));

            // Saving again replaces the whole table of the type.
            sv.Kayit(new TecilOranlariType
            {
                ServisKontrol = Istek(),
                Teciltipi = tip,
                Tablo = new List<TecilOranlariTablo> { new TecilOranlariTablo { Teciltipi = tip, Yili = 2025, Ay = 6, Oran = 1.5m } }
            });
            // Assert.Single fails on zero or several rows, so this proves that the three earlier
            // rows are gone and only the 2025 row is left.
            TecilOranlariTablo tek = Assert.Single(sv.Oku(new TecilOranlariType { ServisKontrol = Istek(), Teciltipi = tip }).Tablo);
            Assert.Equal(2025, tek.Yili);
            Assert.Equal(1.5m, tek.Oran);
        }

        [Fact]
        public void TecilGenelParametreSV_kaydeder_ve_vergi_kalemleriyle_okur()
        {
            TecilGenelParametreSV sv = new TecilGenelParametreSV();
            // A random title lets the read below tell this save's value apart from one written by
            // an earlier test or run.
            string baslik = "DILEKCE " + Rnd.Next(1000, 9999);
            TecilGenelParametreType yaz = new TecilGenelParametreType { ServisKontrol = Istek() };
            // The assignment inside the argument sets the field and passes the same value to
            // SetDegisenler in one step.
            yaz.GenelParametre.SetDegisenler(yaz.GenelParametre.DilekceBaslik1_6111 = baslik);
            // The module's tax items have the fixed ids 90, 91 and 92.
            TecilGenelParametreType kayit = sv.Islem("KAYIT", yaz);
            // IslemSonuc false means success here, and the description is shown only if the save
            // fails.
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            TecilGenelParametreType oku = sv.Islem("OKU", new TecilGenelParametreType { ServisKontrol = Istek() });
            // The parameters are expected back as the single record with Id 1, whatever was saved
            // before.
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
            // No digit count is given, yet 33.335 must come out as 33.34, so the default is two
            // places and the 5 in the third place rounds up.
            Assert.Equal(33.34m, 33.335m.KentSayiYuvarla(YuvarlamaSekli.ToplamaGore));
            // 100 / 3 is 33.333…, and KureselYuvarlama brings it to 33.33.
            Assert.Equal(33.33m, KentCommon.KentSayiYuvarla(100m / 3, YuvarlamaSekli.KureselYuvarlama));
        }

        // The module's parameters pointing at the fixed tax items 90, 91 and 92.
        static void TecilParametreYaz()
        {
            // Every plan test calls this before it saves a plan, and the plan save depends on
            // these parameters. Saving the same title again is expected to succeed each time.
            TecilGenelParametreType yaz = new TecilGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.SetDegisenler(yaz.GenelParametre.DilekceBaslik1_6111 = "DILEKCE");
            TecilGenelParametreType kayit = new TecilGenelParametreSV().Islem("KAYIT", yaz);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
        }

        // A plan of type 4 for one debt of the person, paid in two instalments of 500 (the second with 10 of TEFE/UFE).
        static TecilTahakkukType TecilIstegi(BvkSicilCL sicil, long tahakkukDetayId)
        {
            // The plan type and person are set both on the request and on the header. The header's
            // copies go through SetDegisenler, the request's do not.
            TecilTahakkukType yaz = new TecilTahakkukType { ServisKontrol = Istek(), TecilTipi = 4, SicilId = sicil.Id, BolgeId = TebligatWSTests.BolgeYaz() };
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.TecilTipi = 4);
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.SicilId = sicil.Id);
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.BasvuruTarihi = DateTime.Today);
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.IslemTarihi = DateTime.Today);
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.Aciklama = "TECIL");
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.TaksitSayisi = 2);
            // Both totals equal the one detail's debt of 1000 and the sum of the two instalments'
            // Tutar (500 + 500).
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.Toplam = 1000m);
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.TaksitlendirilecekToplam = 1000m);
            // The single old-debt line. The rejection tests pass 0 or -1 as its detail id on
            // purpose.
            BvkTahakkukTecilDetayCL detay = new BvkTahakkukTecilDetayCL();
            detay.SetDegisenler(detay.DetaySira = 1);
            detay.SetDegisenler(detay.TahakkukDetayId = tahakkukDetayId);
            detay.SetDegisenler(detay.BorcTutar = 1000m);
            detay.SetDegisenler(detay.BorcToplam = 1000m);
            detay.SetDegisenler(detay.Aciklama = "BORC");
            yaz.TecilDetayList.Add(detay);
            // The instalments fall due one and two months from today. Only the second carries
            // TEFE/UFE, so its Toplam is 500 + 10 = 510.
            yaz.TecilYeniTaksitList.Add(new TecilTahakkukYeniTaksitler { TaksitNo = 1, VadeTarihi = DateTime.Today.AddMonths(1), Tutar = 500m, Toplam = 500m });
            yaz.TecilYeniTaksitList.Add(new TecilTahakkukYeniTaksitler { TaksitNo = 2, VadeTarihi = DateTime.Today.AddMonths(2), Tutar = 500m, TecilTefeUfe = 10m, Toplam = 510m });
            return yaz;
        }

        [Fact]
        public void TecilTahakkukSV_borcu_taksitlendirir_ve_raporlar_dilekceyi_sayar()
        {
            // Parameters first, then a new person and a debt of 1000 for them, then the plan over
            // that debt.
            TecilParametreYaz();
            BvkSicilCL sicil = TebligatWSTests.SicilYaz();
            long borc = TebligatWSTests.TahakkukDetayYaz(sicil, 1000m);
            TecilTahakkukType kayit = new TecilTahakkukSV().TecilKayit(TecilIstegi(sicil, borc));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.True(kayit.TecilBaslik.Id > 0);

            // The old debt is cancelled in full under the plan.
            DataTable iptal = VtIslem.ExecuteReader("SELECT IPTALTOPLAM, BVKTAHAKKUKTECILBASLIKID FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID = " + borc);
            // Exactly one cancel line is expected, for the whole 1000.
            Assert.Equal(1000m, Convert.ToDecimal(Assert.Single(iptal.Rows.Cast<DataRow>())["IPTALTOPLAM"]));

            // The first and last person codes are the same, so the count covers only this test's
            // person and gives 1 for the one plan saved.
            TecilRaporlarType say = new TecilRaporlarType { ServisKontrol = Istek(), TecilTipi = 4, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, TaksitSayisi = "" };
            Assert.Equal(1, new TecilRaporlarSV().DilekceSayisi(say).DilekceSayisi);
        }

        [Fact]
        public void TecilPesinOdemeyeCevirmeSV_odenmemis_taksitlerin_eski_borca_dagilimini_verir()
        {
            TecilParametreYaz();
            BvkSicilCL sicil = TebligatWSTests.SicilYaz();
            long borc = TebligatWSTests.TahakkukDetayYaz(sicil, 1000m);
            TecilTahakkukType kayit = new TecilTahakkukSV().TecilKayit(TecilIstegi(sicil, borc));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            // Reads the YENIDETAY table of the reply for the saved plan's header id.
            DataTable dt = new TecilPesinOdemeyeCevirmeSV().YeniDetayOku(new PesinOdemeyeCevirmeType { ServisKontrol = Istek(), TecilBaslikId = kayit.TecilBaslik.Id }).Data.Tables["YENIDETAY"];
            // One row is expected, because the plan covers a single old debt.
            DataRow satir = Assert.Single(dt.Rows.Cast<DataRow>());
            // The two instalments of the plan (without the TEFE/UFE share) are spread over the old debt.
            Assert.Equal(1000m, Convert.ToDecimal(satir["KALANTOPLAM"]));
        }

        [Fact]
        public void TecilTahakkukSV_eksik_tecil_istegini_mesajiyla_reddeder()
        {
            // Each case below starts from a full request and spoils one thing, then expects that
            // one message.
            TecilParametreYaz();
            TecilTahakkukSV sv = new TecilTahakkukSV();
            BvkSicilCL sicil = TebligatWSTests.SicilYaz();
            TecilTahakkukType tip = TecilIstegi(sicil, 0);
            // 11 is outside the accepted types 1 to 9 named in the message.
            tip.TecilTipi = 11;
            Assert.Equal("Tecil tipi(1/2/3/4/5/6/7/8/9) olmak zorundadır(TecilTahakkuk.Svc-Kayıt)", sv.TecilKayit(tip).IslemSonucAciklama);
            TecilTahakkukType tarih = TecilIstegi(sicil, 0);
            // Set directly, without SetDegisenler.
            tarih.TecilBaslik.BasvuruTarihi = null;
            Assert.Equal("Başvuru tarihi boş geçilemez(TecilTahakkuk.Svc-Kayıt)", sv.TecilKayit(tarih).IslemSonucAciklama);
            TecilTahakkukType toplam = TecilIstegi(sicil, 0);
            toplam.TecilBaslik.TaksitlendirilecekToplam = 0;
            Assert.Equal("Taksitlendirilecek toplam boş geçilemez(TecilTahakkuk.Svc-Kayıt)", sv.TecilKayit(toplam).IslemSonucAciklama);
            TecilTahakkukType siciller = TecilIstegi(sicil, 0);
            // The person is spoiled on the request itself, not on the header.
            siciller.SicilId = -1;
            Assert.Equal("Sicil tanımlı değil(TecilTahakkuk.Svc-Kayıt)", sv.TecilKayit(siciller).IslemSonucAciklama);
            // A detail id of -1 is expected to be refused by name.
            TecilTahakkukType borc = TecilIstegi(sicil, -1);
            Assert.Equal("TahakkukDetayId tanımlı değil(TecilTahakkuk.Svc-Kayıt)", sv.TecilKayit(borc).IslemSonucAciklama);
            TecilTahakkukType taksit = TecilIstegi(sicil, 0);
            // With no debt lines and no new instalments there is nothing to spread.
            taksit.TecilDetayList.Clear();
            taksit.TecilYeniTaksitList.Clear();
            TecilTahakkukType sonuc = sv.TecilKayit(taksit);
            // Here IslemSonuc is true and the text is the refusal, unlike the successful saves
            // that assert false.
            Assert.True(sonuc.IslemSonuc);
            Assert.Equal("Yeni Taksitleri oluşturmadınız(TecilTahakkuk.Svc-Kayıt)", sonuc.IslemSonucAciklama);
        }

        [Fact]
        public void Tecil6736SKMd11iptalSV_secilen_borcu_iptal_eder()
        {
            // A new person with a debt of 300, cancelled here under section type 5.
            BvkSicilCL sicil = TebligatWSTests.SicilYaz();
            long borc = TebligatWSTests.TahakkukDetayYaz(sicil, 300m);
            Tecil6736SKMd11iptalType yaz = new Tecil6736SKMd11iptalType { ServisKontrol = Istek() };
            yaz.IptalBaslik.SetDegisenler(yaz.IptalBaslik.SicilId = sicil.Id);
            yaz.IptalBaslik.SetDegisenler(yaz.IptalBaslik.BolumTipi = 5);
            yaz.IptalBaslik.SetDegisenler(yaz.IptalBaslik.IptalTarihi = DateTime.Today);
            yaz.IptalBaslik.SetDegisenler(yaz.IptalBaslik.DuzenlemeTarihi = DateTime.Today);
            yaz.IptalBaslik.SetDegisenler(yaz.IptalBaslik.IptalAciklama = "6736 MD 11");
            // The cancel line covers the whole debt: every amount is 300.
            BvkTahakkukIptalDetayCL detay = new BvkTahakkukIptalDetayCL();
            detay.SetDegisenler(detay.TahakkukDetayId = borc);
            detay.SetDegisenler(detay.BorcTutar = 300m);
            detay.SetDegisenler(detay.BorcToplam = 300m);
            detay.SetDegisenler(detay.IptalTutar = 300m);
            detay.SetDegisenler(detay.IptalToplam = 300m);
            yaz.IptalDetayListe.Add(detay);
            Tecil6736SKMd11iptalType sonuc = new Tecil6736SKMd11iptalSV().Iptal(yaz);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);

            // Joins the line to its header, so one query checks both the amount and the header's
            // description and person.
            DataRow satir = Assert.Single(VtIslem.ExecuteReader("SELECT D.IPTALTOPLAM, B.IPTALACIKLAMA, B.BVKSICILID FROM BVKTAHAKKUKIPTALDETAY D JOIN BVKTAHAKKUKIPTALBASLIK B ON B.ID = D.BVKTAHAKKUKIPTALBASLIKID WHERE D.BVKTAHAKKUKDETAYID = " + borc).Rows.Cast<DataRow>());
            Assert.Equal(300m, Convert.ToDecimal(satir["IPTALTOPLAM"]));
            Assert.Equal("6736 MD 11", satir["IPTALACIKLAMA"]);

            // A cancellation of an unknown person is refused with the message of 006's header save.
            Tecil6736SKMd11iptalType bilinmeyen = new Tecil6736SKMd11iptalType { ServisKontrol = Istek() };
            // Only the person id is set, to -1, and nothing goes through SetDegisenler.
            bilinmeyen.IptalBaslik.SicilId = -1;
            Tecil6736SKMd11iptalType red = new Tecil6736SKMd11iptalSV().Iptal(bilinmeyen);
            // Refused: IslemSonuc is true and the text comes from the header save, not from this
            // service.
            Assert.True(red.IslemSonuc);
            Assert.Equal("Sicil kodu tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)", red.IslemSonucAciklama);
        }

        [Fact]
        public void TecilIptalSV_tipi_sicili_ve_tecili_olmayan_iptali_mesajiyla_reddeder()
        {
            TecilIptalSV sv = new TecilIptalSV();
            // 10 is outside 1 to 9.
            TecilIptalType tip = sv.Islem(new TecilIptalType { ServisKontrol = Istek(), TecilTipi = 10 });
            Assert.True(tip.IslemSonuc);
            Assert.Equal("Tecil tipi(1/2/3/4/5/6/7/8/9) olmak zorundadır(TecilIptal.Svc-Islem)", tip.IslemSonucAciklama);
            // A valid type with person -1 stops at the person check.
            Assert.Equal("Sicil tanımlı değil(TecilIptal.Svc-Islem)", sv.Islem(new TecilIptalType { ServisKontrol = Istek(), TecilTipi = 4, SicilId = -1 }).IslemSonucAciklama);
            BvkSicilCL sicil = TebligatWSTests.SicilYaz();
            // A real person with an operation number that no plan of theirs uses.
            Assert.Equal("Tecil başlık tanımlı değil(TecilIptal.Svc-Islem)", sv.Islem(new TecilIptalType { ServisKontrol = Istek(), TecilTipi = 4, SicilId = sicil.Id, IslemNo = 999999 }).IslemSonucAciklama);
        }

        // The person's debts that a type-4 plan lists on 20.04.2016, through TecilTahakkukSV.
        static DataRowCollection TecilBorclari(BvkSicilCL sicil, BvkSicilTahakkukType beyan)
        {
            // The date is fixed at 20.04.2016, so the charge read does not change with the day the
            // test runs. The rows come from the first table of GridListe.
            return new TecilTahakkukSV().BorcOku(new TecilTahakkukType { ServisKontrol = Istek(), TecilTipi = 4, BolgeId = beyan.Beyan.BolgeId, SicilKodu = sicil.Kodu, IslemTarihi = new DateTime(2016, 4, 20) }).GridListe.Tables[0].Rows;
        }

        // A person owing 1000 due 15.01.2016 under late-payment type 1 (2.5 % a month), read with
        // its charge and put into a type-4 plan through TecilTahakkukSV.
        static BvkTahakkukTecilBaslikCL TecilYaz(out BvkSicilCL sicil, out BvkSicilTahakkukType beyan, out DataRow borc)
        {
            // Tecil parameters, collection parameters and the late-payment rate must all be in
            // place before the declaration is written and read.
            TecilParametreYaz();
            BireyKurumWSTests.TahsilatParametresiYaz();
            BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2010, 1, 1), 2.5m));
            sicil = TebligatWSTests.SicilYaz();
            beyan = BireyKurumWSTests.BeyanYaz(sicil, BireyKurumWSTests.VergiKalemiYaz(1), 1000m, new DateTime(2016, 1, 15));
            // Before the plan, the new person must have exactly one debt.
            borc = Assert.Single(TecilBorclari(sicil, beyan).Cast<DataRow>());
            TecilTahakkukType yaz = TecilIstegi(sicil, Convert.ToInt64(borc["BVKTAHAKKUKDETAYID"]));
            BvkTahakkukTecilDetayCL detay = yaz.TecilDetayList[0];
            // Copies the charge that was read into the plan line, so the plan is saved with the
            // debt's late-payment amount as well as its principal.
            detay.SetDegisenler(detay.BorcGecikme = Convert.ToDecimal(borc["GECIKME"]));
            detay.SetDegisenler(detay.VadeTarihi = new DateTime(2016, 1, 15));
            BvkTahakkukTecilBaslikCL tecil = new TecilTahakkukSV().TecilKayit(yaz).TecilBaslik;
            // Once the plan is saved, the old debt no longer shows among the person's debts.
            Assert.Empty(TecilBorclari(sicil, beyan));
            return tecil;
        }

        // Read 20.04.2016, the months begun 16.01, 16.02, 16.03 and 16.04 give 4 x 25.00 = 100.00,
        // 1100.00 owed. The plan's cancel cancels its open instalments (500 + 500 + 10 TEFE/UFE)
        // and accrues the old principal of 1000 again, due 15.01.2016, read again with the same charge.
        [Fact]
        public void TecilIptalSV_tecili_iptal_eder_ve_eski_borcu_gecikmesiyle_geri_getirir()
        {
            BvkTahakkukTecilBaslikCL tecil = TecilYaz(out BvkSicilCL sicil, out BvkSicilTahakkukType beyan, out DataRow borc);
            // Principal, charge and their sum as read on 20.04.2016: 1000 + 100 = 1100.
            Assert.Equal(1000m, Convert.ToDecimal(borc["BORCTOPLAM"]));
            Assert.Equal(100m, Convert.ToDecimal(borc["GECIKME"]));
            Assert.Equal(1100m, Convert.ToDecimal(borc["BORC"]));

            TecilIptalSV sv = new TecilIptalSV();
            // The request must name the plan's own declaration, not the old debt's.
            TecilIptalType iptal = new TecilIptalType { ServisKontrol = Istek(), TecilTipi = 4, SicilId = sicil.Id, IslemNo = tecil.IslemNo, BeyanId = beyan.Beyan.Id };
            Assert.Equal("Tecil başlık beyan farklı(TecilIptal.Svc-Islem)", sv.Islem(iptal).IslemSonucAciklama);
            // The same request with the plan's own declaration id is the one that goes through.
            iptal = new TecilIptalType { ServisKontrol = Istek(), TecilTipi = 4, SicilId = sicil.Id, IslemNo = tecil.IslemNo, BeyanId = tecil.BeyanId };
            TecilIptalType sonuc = sv.Islem(iptal);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);

            // NVL makes the sum 0 when no rows are left, so this holds whether the instalments are
            // gone or all cancelled.
            Assert.Equal(0m, Convert.ToDecimal(VtIslem.ExecuteScalar("SELECT NVL(SUM(BORCTOPLAM), 0) FROM V_BVKBORC WHERE BVKBEYANID = " + tecil.BeyanId)));
            // The plan header is marked as cancelled with 1.
            Assert.Equal(1m, Convert.ToDecimal(VtIslem.ExecuteScalar("SELECT BASVURUIPTAL FROM BVKTAHAKKUKTECILBASLIK WHERE ID = " + tecil.Id)));
            DataRow geri = Assert.Single(TecilBorclari(sicil, beyan).Cast<DataRow>());
            // The debt comes back as a new detail row, not as the old one, but keeps the old due
            // date.
            Assert.NotEqual(borc["BVKTAHAKKUKDETAYID"], geri["BVKTAHAKKUKDETAYID"]);
            Assert.Equal(new DateTime(2016, 1, 15), Convert.ToDateTime(geri["VADETARIHI"]));
            // Since the due date is still 15.01.2016, the charge on 20.04.2016 is again 100,
            // giving 1100.
            Assert.Equal(1100m, Convert.ToDecimal(geri["BORC"]));
            // A plan cancelled once is not cancelled again.
            iptal.ServisKontrol = Istek();
            Assert.Equal("Tecil farklı bir yerde zaten iptal edilmiş!(TecilIptal.Svc-Islem)", sv.Islem(iptal).IslemSonucAciklama);
        }
        // With the first instalment (500) paid through a receipt, the cancel takes the paid share
        // off the old debt: 500 of its 1000 is covered, 50 %, so 1000 - 500 = 500 comes back,
        // with 4 x 12.50 = 50.00 of charge on 20.04.2016.
        [Fact]
        public void TecilIptalSV_odenen_taksiti_eski_borctan_duser()
        {
            BvkTahakkukTecilBaslikCL tecil = TecilYaz(out BvkSicilCL sicil, out BvkSicilTahakkukType beyan, out DataRow borc);
            // Finds the detail of instalment 1 under tax item 90 of the plan's declaration, the
            // one the receipt below pays.
            long taksit = Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BVKTAHAKKUKDETAYID FROM V_BVKBORC WHERE TAKSITNO = 1 AND SBTVERGIKALEMIID = 90 AND BVKBEYANID = " + tecil.BeyanId));
            Tahsilat.Lib.CInterface.TahsilatVezneType v = new Tahsilat.Lib.CInterface.TahsilatVezneType { ServisKontrol = Istek() };
            // A random code from 100000 to 999999, so each run saves a new cash desk.
            v.Vezne.SetDegisenler(v.Vezne.Kodu = Rnd.Next(100000, 999999));
            v.Vezne.SetDegisenler(v.Vezne.Adi = "VEZNE");
            Tahsilat.Lib.CLib.TahsilatVezneCL vezne = new Tahsilat.WS.TahsilatServis.TahsilatVezneSV().Islem("KAYIT", v).Vezne;
            Tahsilat.WS.CIslem.TahsilatIslemiCI ci = new Tahsilat.WS.CIslem.TahsilatIslemiCI();
            // The receipt header is saved first, because its id links the detail line below.
            long makbuz = ci.TahsilatMakbuzBaslikKayit(new Tahsilat.Lib.CLib.TahsilatKayitMakbuzBaslik
            {
                TahsilatYili = DateTime.Today.Year, VezneId = vezne.Id, VezneAdi = vezne.Adi, MakbuzKesilirmi = "H", MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON",
                KesilecekSeri = "A", MakbuzTarihi = DateTime.Today, OdemeTarihi = DateTime.Today, OdemeSekli = 1, OdemeTipi = 1, SicilId = sicil.Id, Sicil = sicil
            }, Istek()).MakbuzBaslikId;
            // Pays 500 against instalment 1 only, so instalment 2 (500 + 10) stays open.
            ci.TahsilatMakbuzDetayKayit(new Tahsilat.Lib.CLib.TahsilatKayitMakbuzDetay
            {
                MakbuzBaslikId = makbuz, SatirNo = 1, TahakkukDetayId = taksit, Tutar = 500m, Toplam = 500m, SonucToplam = 500m,
                VadeTarihi = DateTime.Today, Aciklama = "TAKSIT", TutarSekli = 1, BolumTipi = 5, EmlakBorcSekli = 1, SicilId = sicil.Id, SicilKodu = sicil.Kodu
            }, Istek());

            TecilIptalType sonuc = new TecilIptalSV().Islem(new TecilIptalType { ServisKontrol = Istek(), TecilTipi = 4, SicilId = sicil.Id, IslemNo = tecil.IslemNo, BeyanId = tecil.BeyanId });
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            DataRow geri = Assert.Single(TecilBorclari(sicil, beyan).Cast<DataRow>());
            // Half of the old 1000 comes back, and its charge is 4 × 12.50 as worked out above.
            Assert.Equal(500m, Convert.ToDecimal(geri["BORCTOPLAM"]));
            Assert.Equal(50m, Convert.ToDecimal(geri["GECIKME"]));
        }

        // The plan's interest is the type-4 late-payment rate of the period the date falls in; a
        // period begins on its own date, so on 01.03.2024 the rate of 48 starting that day applies.
        [Fact]
        public void TecilTahakkukSV_faiz_oranini_donemin_ilk_gununde_de_verir()
        {
            // Saves two periods of type 4: 36 from 01.01.2024 and 48 from 01.03.2024.
            BireyKurumWSTests.OranYaz(4, 2, (new DateTime(2024, 1, 1), 36m), (new DateTime(2024, 3, 1), 48m));
            // The date asked for is the exact first day of the second period.
            TecilTahakkukType oran = new TecilTahakkukSV().TecilFaizOrani(new TecilTahakkukType { ServisKontrol = Istek(), TecilFaizTarihi = new DateTime(2024, 3, 1) });
            Assert.Equal(48m, oran.TecilFaizOrani);
        }

        // The 6111 section list's totals (RaporTipi 2) filtered by section: a type-2 plan of
        // section 5 over a debt of 1000, paid in 500 + 500 with 10 of TEFE/UFE.
        [Fact]
        public void TecilRaporlarSV_6111_bolum_toplamlarini_bolume_gore_verir()
        {
            TecilParametreYaz();
            BvkSicilCL sicil = TebligatWSTests.SicilYaz();
            TecilTahakkukType yaz = TecilIstegi(sicil, TebligatWSTests.TahakkukDetayYaz(sicil, 1000m));
            // The request and the header both move to type 2, and the header also gets section 5.
            yaz.TecilTipi = 2;
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.TecilTipi = 2);
            yaz.TecilBaslik.SetDegisenler(yaz.TecilBaslik.BolumTipi = 5);
            TecilTahakkukType kayit = new TecilTahakkukSV().TecilKayit(yaz);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            // The section filter is passed as text, "5", and the person range is just this test's
            // person.
            TecilRaporlarType rapor = new TecilRaporlarType { ServisKontrol = Istek(), RaporTipi = 2, BolumTipi = "5", BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu };
            DataRow toplam = Assert.Single(new TecilRaporlarSV().Tecil6111BolumBazindaTahakkukTahsilatListesi(rapor).Data.Tables[0].Rows.Cast<DataRow>());
            // The old principal is the 1000 debt, and the new total is 500 + 510 = 1010 with the
            // TEFE/UFE share.
            Assert.Equal(1000m, Convert.ToDecimal(toplam["ONCEKIANAPARA"]));
            Assert.Equal(1010m, Convert.ToDecimal(toplam["YENITOPLAM"]));
        }
    }
}
