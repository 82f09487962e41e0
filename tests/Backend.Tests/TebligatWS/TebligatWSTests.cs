/*
 * Integration tests that call the notice services against a database prepared by one shared
 * fixture, then check what the services return and what lands in the tables. The TebligatVt
 * fixture creates the other parts' objects before this part's own tables and functions, because
 * the notices' saves and debt lists read them. Most tests build their data through the static
 * helpers, in the same order each time. A person comes first, then an accrual line or an overdue
 * debt, then a notice that holds it, and last any receipts. Each helper checks its own save, so a
 * failing test stops at the step that went wrong. Every service call gets a new request from
 * Istek(), and random codes and years keep one run's rows apart from those left by earlier runs.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BvkSicilType = BireyKurum.Lib.CInterface.BvkSicilType;
using BireyKurum.Lib.CLib;
using BvkSicilSV = BireyKurum.WS.BireyKurumServis.BvkSicilSV;
using BvkSicilTahakkukSV = BireyKurum.WS.BireyKurumServis.BvkSicilTahakkukSV;
using BvkSicilTahakkukType = BireyKurum.Lib.CInterface.BvkSicilTahakkukType;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.BireyKurumWS;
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
        /// <summary>
        /// The text that this part's VtOlustur returns. The table test shows it in its failure
        /// messages, so a missing table also shows why it could not be created.
        /// </summary>
        public string Hata;

        /// <summary>
        /// The order matters: other parts' tables and views must exist before this part's VtOlustur
        /// creates objects that refer to them. xUnit builds this once and passes the same instance
        /// to every test in the class.
        /// </summary>
        public TebligatVt()
        {
            // Built only for its constructor, which creates the objects of the parts the comment
            // above names; the instance itself is not kept.
            new NumaratajVt();
            // A declaration's save reads 022's BVKBEYANDETAYGENTHKCESITLI; 006's accrual lines point at 041's plans.
            new VtIslem().VtObjeOlustur(new GenThk.WS.CVt.VtBvkBeyanDetayGenThkCesitli().DorlezaVtObje());
            new VtIslem().VtObjeOlustur(new Tecil.WS.CVt.VtBvkTahakkukTecilBaslik().DorlezaVtObje());
            // The late-payment charge reads 033's settings; 006's debt views join 033's receipts.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkTahakkukTahsilatDetay().DorlezaVtObje());
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkBorc().DorlezaVtObje());
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkBorcEx().DorlezaVtObje());
            // Istek() is static on the test class, so the fixture can build a request before any
            // test instance exists.
            Hata = new Tebligat.WS.TebligatServis.SrvVeriTabaniSV().VtOlustur(new Tebligat.Lib.CInterface.VtOlusturType { ServisKontrol = TebligatWSTests.Istek() });
        }
    }

    /// <summary>
    /// Each test writes its own rows and reads them back. Nothing is deleted afterwards, so data
    /// from earlier runs stays in the tables, and the assertions depend on fresh random codes and
    /// years to pick out this run's rows.
    /// </summary>
    public class TebligatWSTests : IClassFixture<TebligatVt>
    {
        /// <summary>
        /// Read once from the application's config file and put into every request as the
        /// institution licence.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// One Random shared by all tests and helpers, so codes, years and names differ between
        /// calls within a run.
        /// </summary>
        static readonly Random Rnd = new Random();
        readonly TebligatVt vt;

        public TebligatWSTests(TebligatVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Builds a request for user 1 with code ADMIN, stamped with the current time and today's
        /// date, and passes it through YeniServisIstek. Every service call in this file gets a new
        /// one, including repeat sends of the same object.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, Tarih = DateTime.Today, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_olusturur()
        {
            // Asks the database by name whether each of the five tables exists. The failure
            // message joins the table name with the fixture's Hata text.
            foreach (string ad in new[] { "BVKTEBLIGSEKLI", "BVKTEBODEMEBASLIK", "BVKTEBHACIZBASLIK", "BVKTEBBEYANACAGRIBASLIK", "BVKTEBHACIZBILDIRISIDETAY" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad + ": " + vt.Hata);
        }

        [Fact]
        public void BvkTebligSekliSV_kaydeder_okur_ve_kullanilan_kodu_arttirir()
        {
            BvkTebligSekliSV sv = new BvkTebligSekliSV();
            // Random.Next's upper bound is exclusive, so the code falls in 100000–999998.
            long kod = Rnd.Next(100000, 999999);
            BvkTebligSekliType yaz = new BvkTebligSekliType { ServisKontrol = Istek() };
            yaz.tebligSekliBilgisi.Kodu = kod;
            yaz.tebligSekliBilgisi.SetDegisenler(yaz.tebligSekliBilgisi.Adi = "TEBLIG " + kod);
            // KAYIT returns the saved object. The test expects it marked as saved and still
            // holding the code it was given.
            BvkTebligSekliCL ilk = sv.Islem("KAYIT", yaz).tebligSekliBilgisi;
            Assert.True(ilk.KayitEdildimi);
            Assert.Equal(kod, ilk.Kodu);

            BvkTebligSekliType oku = new BvkTebligSekliType { ServisKontrol = Istek() };
            oku.tebligSekliBilgisi.Kodu = kod;
            // OKUKEY looks the row up by Kodu alone. The same Id and name show that the lookup
            // found the row just written.
            BvkTebligSekliCL okunan = sv.Islem("OKUKEY", oku).tebligSekliBilgisi;
            Assert.Equal(ilk.Id, okunan.Id);
            Assert.Equal("TEBLIG " + kod, okunan.Adi);

            // A second save under a code in use gets the next free code, not a second row with it.
            BvkTebligSekliType ikinci = new BvkTebligSekliType { ServisKontrol = Istek() };
            ikinci.tebligSekliBilgisi.Kodu = kod;
            ikinci.tebligSekliBilgisi.SetDegisenler(ikinci.tebligSekliBilgisi.Adi = "IKINCI " + kod);
            BvkTebligSekliCL yeni = sv.Islem("KAYIT", ikinci).tebligSekliBilgisi;
            Assert.NotEqual(ilk.Id, yeni.Id);
            // Only the direction is checked: the service picks the new code, which must be above
            // the one already taken, and the row is new.
            Assert.True(yeni.Kodu > kod);
        }

        [Fact]
        public void BvkTebligatGenelParametreSV_kaydeder_ve_okur()
        {
            BvkTebligatGenelParametreSV sv = new BvkTebligatGenelParametreSV();
            // A random four-digit suffix makes the read-back check prove that this run's save
            // overwrote any earlier value.
            string musteriNo = "PTT" + Rnd.Next(1000, 9999);
            TebligatGenelParametreType yaz = new TebligatGenelParametreType { ServisKontrol = Istek() };
            yaz.GenelParametre.PttMusteriNo = musteriNo;
            yaz.GenelParametre.TebligTarihiGunOpsiyonu = 15;
            yaz.GenelParametre.KurumAmblemi = new byte[] { 1, 2, 3 };
            // The test expects IslemSonuc to be false after this save, and it then confirms the
            // save by reading the row back.
            Assert.False(sv.Islem("KAYIT", yaz).IslemSonuc);

            // OKU takes no key, and the row read back has Id 1: the general parameters are one row
            // that every save replaces.
            BvkTebligatGenelParametreCL okunan = sv.Islem("OKU", new TebligatGenelParametreType { ServisKontrol = Istek() }).GenelParametre;
            Assert.Equal(1, okunan.Id);
            Assert.Equal(musteriNo, okunan.PttMusteriNo);
            Assert.Equal(15, okunan.TebligTarihiGunOpsiyonu);
        }

        [Fact]
        public void BvkTebligatBeyanaCagriBaslikSV_SabitYukleme_bolgeleri_verir()
        {
            BvkTebligatBeyanaCagriBaslikType sonuc = new BvkTebligatBeyanaCagriBaslikSV().SabitYukleme(new BvkTebligatBeyanaCagriBaslikType { ServisKontrol = Istek() });
            // Only checks that the constant load returns a table named BOLGELER. Its rows are not
            // checked.
            Assert.NotNull(sonuc.dsTebligatBaslikListesi.Tables["BOLGELER"]);
        }

        /// <summary>
        /// Writes a new person and returns the saved object. Many tests start with this, so each
        /// one works on a person that has no earlier notices or debts.
        /// </summary>
        internal static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // 700000000 plus 1–99999998 gives a code in 700000001–799999998. Each field goes
            // through SetDegisenler so the save knows which fields were set.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 700000000L + Rnd.Next(1, 99999999));
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "TEBLIGAT");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "MUKELLEF");
            BvkSicilCL sicil = new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
            // A positive Id is the only sign of success checked here; callers rely on Id and Kodu
            // of the returned object.
            Assert.True(sicil.Id > 0);
            return sicil;
        }

        [Fact]
        public void BvkTebligatKullaniciParametreSV_kullanicinin_belge_parametresini_kaydeder_ve_okur()
        {
            BvkTebligatKullaniciParametreSV sv = new BvkTebligatKullaniciParametreSV();
            long kullanici = 1;
            int belgeTipi = 7;
            string duzenleyen = "DUZENLEYEN " + Rnd.Next(1000, 9999);
            // A user's setting of a document type is one row: an earlier run's row is read and saved again.
            BvkTebligatKullaniciParametreType yaz = new BvkTebligatKullaniciParametreType { ServisKontrol = Istek() };
            // The lookup runs first so that, when an earlier run left a row for user 1 and type 7,
            // the save updates it instead of adding another. On a first run it returns an empty
            // object that is filled in below.
            yaz.ParametreBilgi = sv.Islem("OKUKEY", new BvkTebligatKullaniciParametreType { ServisKontrol = Istek(), aramaBelgeTipi = belgeTipi, aramaKullaniciID = kullanici }).ParametreBilgi;
            yaz.ParametreBilgi.BelgeTipi = belgeTipi;
            yaz.ParametreBilgi.ServisKullaniciId = kullanici;
            yaz.ParametreBilgi.SetDegisenler(yaz.ParametreBilgi.Duzenleyen = duzenleyen);
            yaz.ParametreBilgi.SetDegisenler(yaz.ParametreBilgi.Imza4Nvan = "MUDUR");
            // KAYIT saves the object that the lookup above returned, now carrying the new
            // Duzenleyen and Imza4Nvan values.
            BvkTebligatKullaniciParametreCL kayit = sv.Islem("KAYIT", yaz).ParametreBilgi;
            Assert.True(kayit.KayitEdildimi);

            // The same lookup key as before. A matching Id shows the save kept the single row for
            // this user and type.
            BvkTebligatKullaniciParametreCL okunan = sv.Islem("OKUKEY", new BvkTebligatKullaniciParametreType { ServisKontrol = Istek(), aramaBelgeTipi = belgeTipi, aramaKullaniciID = kullanici }).ParametreBilgi;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal(duzenleyen, okunan.Duzenleyen);
            Assert.Equal("MUDUR", okunan.Imza4Nvan);
            // Another document type of the same user has no row, and an unknown command returns null.
            Assert.False(sv.Islem("OKUKEY", new BvkTebligatKullaniciParametreType { ServisKontrol = Istek(), aramaBelgeTipi = belgeTipi + 1, aramaKullaniciID = kullanici }).ParametreBilgi.KayitVarmi);
            Assert.Null(sv.Islem("SIL", new BvkTebligatKullaniciParametreType { ServisKontrol = Istek() }));
        }

        [Fact]
        public void BvkTebligatOdemeEmriParametreSV_tek_satiri_kaydeder_ve_okur()
        {
            BvkTebligatOdemeEmriParametreSV sv = new BvkTebligatOdemeEmriParametreSV();
            string aciklama = "ODEME EMRI " + Rnd.Next(1000, 9999);
            TebligatOdemeEmriParametreType yaz = new TebligatOdemeEmriParametreType { ServisKontrol = Istek() };
            yaz.OdemeEmriParametre.OdemeEmriAciklamasi = aciklama;
            yaz.OdemeEmriParametre.TebligatTekrari = 2;
            yaz.OdemeEmriParametre.OlulereGonderme = 1;
            // The result is kept so that IslemSonucAciklama can be shown if the first save does
            // not give the expected result.
            TebligatOdemeEmriParametreType kayit = sv.Islem("KAYIT", yaz);
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            // A second save updates the one row.
            yaz.ServisKontrol = Istek();
            Assert.False(sv.Islem("KAYIT", yaz).IslemSonuc);

            BvkTebligatOdemeEmriParametreCL okunan = sv.Islem("OKU", new TebligatOdemeEmriParametreType { ServisKontrol = Istek() }).OdemeEmriParametre;
            Assert.True(okunan.KayitVarmi);
            // Id 1 after two saves shows that the second save updated the one row instead of
            // adding another.
            Assert.Equal(1, okunan.Id);
            Assert.Equal(aciklama, okunan.OdemeEmriAciklamasi);
            Assert.Equal(2, okunan.TebligatTekrari);
            Assert.Equal(1, okunan.OlulereGonderme);
        }

        [Fact]
        public void BvkTebligatVergiIhbarnamesiParametreSV_tek_satiri_kaydeder_ve_okur()
        {
            BvkTebligatVergiIhbarnamesiParametreSV sv = new BvkTebligatVergiIhbarnamesiParametreSV();
            string aciklama = "IHBARNAME " + Rnd.Next(1000, 9999);
            TebligatVergiIhbarnamesiParametreType yaz = new TebligatVergiIhbarnamesiParametreType { ServisKontrol = Istek() };
            yaz.VergiIhbarnamesiParametre.TebligatAciklamasi = aciklama;
            yaz.VergiIhbarnamesiParametre.TebligatTekrari = 3;
            // As with the payment-order parameters, the test expects IslemSonuc false after a save
            // and checks the save by reading back.
            Assert.False(sv.Islem("KAYIT", yaz).IslemSonuc);

            BvkTebligatVergiIhbarnamesiParametreCL okunan = sv.Islem("OKU", new TebligatVergiIhbarnamesiParametreType { ServisKontrol = Istek() }).VergiIhbarnamesiParametre;
            // The single parameter row, Id 1, also used by the delivered-notices report test,
            // which sets TebligatTekrari itself before reading.
            Assert.Equal(1, okunan.Id);
            Assert.Equal(aciklama, okunan.TebligatAciklamasi);
            Assert.Equal(3, okunan.TebligatTekrari);
        }

        // One accrual line of the person through 006's BvkSicilTahakkukSV, for the notices' detail lines.
        internal static long BolgeYaz()
        {
            // Writes a region with a random five-digit code and name and returns its Id.
            // TahakkukDetayYaz takes it as the declaration's region.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Rnd.Next(10000, 99999);
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE " + bolge.Bolge.Kodu);
            return new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;
        }

        /// <summary>
        /// Builds the chain an accrual line needs: a tax group and a budget code, a tax item that
        /// points at both, then a declaration with one line under that item. It returns the line's
        /// Id, which notices' detail lines take as BvkTahakkukDetayId.
        /// </summary>
        internal static long TahakkukDetayYaz(BvkSicilCL sicil, decimal tutar)
        {
            SbtVergiGrubuType grup = new SbtVergiGrubuType { ServisKontrol = Istek() };
            grup.vergiGrubu.Kodu = Rnd.Next(10000, 99999);
            SbtButceKoduType butce = new SbtButceKoduType { ServisKontrol = Istek() };
            // The budget code is a string: "7" followed by five random digits, for example
            // "712345".
            butce.ButceKodu.SetDegisenler(butce.ButceKodu.Kodu = "7" + Rnd.Next(10000, 99999));
            SbtVergiKalemiType vergi = new SbtVergiKalemiType { ServisKontrol = Istek() };
            vergi.VergiKalemi.Kodu = Rnd.Next(100000, 999999);
            vergi.VergiKalemi.VergiGrubuId = new TntVergiGrubuSV().Islem("KAYIT", grup).vergiGrubu.Id;
            vergi.VergiKalemi.ButceKoduId = new TntButceKoduSV().Islem("KAYIT", butce).ButceKodu.Id;
            vergi.VergiKalemi.SetDegisenler(vergi.VergiKalemi.Adi = "VERGI " + vergi.VergiKalemi.Kodu);
            // A new tax item for each call, so the lookup by declaration and tax item at the end
            // finds only this line.
            long vergiId = new TntVergiKalemiSV().Islem("KAYIT", vergi).VergiKalemi.Id;

            // TahakkukDetayKayitEdilsinmi asks the save to write the lines in TahakkukDetayList
            // along with the declaration.
            BvkSicilTahakkukType yaz = new BvkSicilTahakkukType { ServisKontrol = Istek(), ModulKodu = 6, TahakkukDetayKayitEdilsinmi = true, TahakkukTarihi = DateTime.Today };
            yaz.Beyan.SetDegisenler(yaz.Beyan.BolgeId = BolgeYaz());
            yaz.Beyan.SetDegisenler(yaz.Beyan.SicilId = sicil.Id);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanTipi = 51);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanSekli = 2);
            yaz.Beyan.SetDegisenler(yaz.Beyan.BeyanTarihi = DateTime.Today);
            yaz.Beyan.SetDegisenler(yaz.Beyan.KabulTarihi = DateTime.Today);
            BvkTahakkukDetayCL d = new BvkTahakkukDetayCL();
            d.SetDegisenler(d.VergiKalemiId = vergiId);
            // Due 40 days ago, so the line is already overdue on the day the test runs.
            d.SetDegisenler(d.VadeTarihi = DateTime.Today.AddDays(-40));
            // Year is the current year and TaksitNo 1. Tutar and Toplam both carry the amount
            // passed in, for example 100 for the reports' 100/60/40 checks.
            d.SetDegisenler(d.Yili = DateTime.Today.Year);
            d.SetDegisenler(d.TaksitNo = 1);
            d.SetDegisenler(d.Tutar = tutar);
            d.SetDegisenler(d.Toplam = tutar);
            yaz.TahakkukDetayList = new List<BvkTahakkukDetayCL> { d };
            BvkSicilTahakkukSV sv = new BvkSicilTahakkukSV();
            // Kayit is called directly, not through Islem. An IslemSonuc of true fails the test
            // and shows IslemSonucAciklama.
            BvkSicilTahakkukType sonuc = sv.Kayit(yaz);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            // Looks the line up by the new declaration's Id and the tax item written above. The
            // value is read from BvkTahakkukDetayId on the result.
            return sv.TahakkukDetayIdGetir(new BvkSicilTahakkukType { ServisKontrol = Istek(), SonBeyanId = sonuc.Beyan.Id, VergiKalemiId = vergiId }).BvkTahakkukDetayId;
        }

        // A seizure order of the person with one detail line a debt, saved through KayitYaz under the number OkuSonKodu proposes.
        static BvkTebligatHacizBaslikCL HacizYaz(BvkSicilCL sicil, long yil, decimal tutar, decimal gecikme)
        {
            // Each call writes a new person's accrual line of the amount given, and one detail row
            // that carries the amount and the late charge passed in.
            BvkTebligatHacizBaslikSV sv = new BvkTebligatHacizBaslikSV();
            BvkTebligatHacizBaslikType yaz = new BvkTebligatHacizBaslikType { ServisKontrol = Istek() };
            yaz.tebligatBaslik.Yil = yil;
            // OkuSonKodu proposes the next free number of the year. The header takes it before
            // KayitYaz, which saves it under that year and number.
            yaz.tebligatBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatHacizBaslikType { ServisKontrol = Istek(), aramaYil = yil }).tebligatBaslik.TebligatNo;
            yaz.tebligatBaslik.SetDegisenler(yaz.tebligatBaslik.BvkSicilId = sicil.Id);
            yaz.tebligatBaslik.SetDegisenler(yaz.tebligatBaslik.SicilKodu = sicil.Kodu);
            yaz.tebligatBaslik.SetDegisenler(yaz.tebligatBaslik.Adi = "TEBLIGAT");
            // Fixed at 2 May 2024. The general report test searches 1–31 May 2024, and the
            // last-document test sets a payment order to 1 June 2024, so both depend on this date.
            yaz.tebligatBaslik.SetDegisenler(yaz.tebligatBaslik.BelgeTarihi = new DateTime(2024, 5, 2));
            BvkTebligatHacizDetayCL detay = new BvkTebligatHacizDetayCL();
            detay.SetDegisenler(detay.DetaySira = 1);
            detay.SetDegisenler(detay.BvkTahakkukDetayId = TahakkukDetayYaz(sicil, tutar));
            detay.SetDegisenler(detay.BorcTutar = tutar);
            detay.SetDegisenler(detay.BorcToplam = tutar);
            // BorcGecikme is stored with the line. The detail read adds it to BorcToplam, so 100
            // and 7.5 read back as SONUCTOPLAM 107.5.
            detay.SetDegisenler(detay.BorcGecikme = gecikme);
            detay.SetDegisenler(detay.Aciklama = "SATIR " + tutar);
            yaz.DetayList.Add(detay);
            // KayitYaz saves the header with DetayList. Unlike the parameter saves, here
            // IslemSonuc true means success.
            BvkTebligatHacizBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            return kayit.tebligatBaslik;
        }

        [Fact]
        public void BvkTebligatHacizBaslikSV_haciz_varakasini_satiriyla_yazar_ve_okur()
        {
            BvkTebligatHacizBaslikSV sv = new BvkTebligatHacizBaslikSV();
            BvkSicilCL sicil = SicilYaz();
            // A random year in 2100–2899. Unless an earlier run drew the same year, no order of
            // that year exists yet, so the first number proposed is 1.
            long yil = Rnd.Next(2100, 2900);
            BvkTebligatHacizBaslikCL kayit = HacizYaz(sicil, yil, 100m, 7.5m);
            // The first order of a year gets number 1, the next proposal is 2.
            Assert.Equal(1, kayit.TebligatNo);
            // After one saved order the proposal for the same year moves to 2; the proposal itself
            // writes nothing.
            Assert.Equal(2, sv.OkuSonKodu(new BvkTebligatHacizBaslikType { ServisKontrol = Istek(), aramaYil = yil }).tebligatBaslik.TebligatNo);

            BvkTebligatHacizBaslikType oku = new BvkTebligatHacizBaslikType { ServisKontrol = Istek() };
            oku.tebligatBaslik.Yil = yil;
            oku.tebligatBaslik.TebligatNo = 1;
            // KayitOku finds the header by year and number, not by Id.
            BvkTebligatHacizBaslikCL okunan = sv.KayitOku(oku).tebligatBaslik;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal(sicil.Kodu, okunan.SicilKodu);
            Assert.Equal(new DateTime(2024, 5, 2), okunan.BelgeTarihi);

            // KayitDetayOku reads the lines by the header Id into a DETAY table. Assert.Single
            // fails unless exactly one line came back.
            DataRow satir = Assert.Single(sv.KayitDetayOku(new BvkTebligatHacizBaslikType { ServisKontrol = Istek(), aramaID = okunan.Id }).dsTebligatBaslikListesi.Tables["DETAY"].Rows.Cast<DataRow>());
            // 100 debt plus the 7.5 late charge written with the line gives 107.5.
            Assert.Equal(107.5m, Convert.ToDecimal(satir["SONUCTOPLAM"]));
        }

        [Fact]
        public void BvkTebligatIhtarnameBaslikSV_ihbarnameyi_yazar_ve_okur()
        {
            BvkTebligatIhtarnameBaslikSV sv = new BvkTebligatIhtarnameBaslikSV();
            BvkSicilCL sicil = SicilYaz();
            long yil = Rnd.Next(2100, 2900);
            BvkTebligatIhtarnameBaslikType yaz = new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek() };
            yaz.ihtarnameBaslik.Yil = yil;
            // A new random year, so the first proposal should be 1, as for the seizure orders.
            yaz.ihtarnameBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek(), aramaYil = yil }).ihtarnameBaslik.TebligatNo;
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.BvkSicilId = sicil.Id);
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.SicilKodu = sicil.Kodu);
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.Adi = "IHBAR");
            BvkTebligatIhtarnameBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.Equal(1, kayit.ihtarnameBaslik.TebligatNo);

            BvkTebligatIhtarnameBaslikType oku = new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek() };
            oku.ihtarnameBaslik.Yil = yil;
            oku.ihtarnameBaslik.TebligatNo = 1;
            BvkTebligatIhtarnameBaslikCL okunan = sv.KayitOku(oku).ihtarnameBaslik;
            Assert.Equal(kayit.ihtarnameBaslik.Id, okunan.Id);
            Assert.Equal("IHBAR", okunan.Adi);
            Assert.Equal(sicil.Kodu, okunan.SicilKodu);

            // A second notice sent with a number already in use that year gets the next number.
            long ilkId = okunan.Id;
            yaz.ServisKontrol = Istek();
            // With Id reset to 0 the save goes in as a new notice, and number 1 is sent again
            // although it is already taken that year.
            yaz.ihtarnameBaslik.Id = 0;
            yaz.ihtarnameBaslik.TebligatNo = 1;
            BvkTebligatIhtarnameBaslikType ikinci = sv.KayitYaz(yaz);
            Assert.True(ikinci.IslemSonuc, ikinci.IslemSonucAciklama);
            // The service moves the taken number on to 2 rather than saving a second notice 1, and
            // the Id is new.
            Assert.Equal(2, ikinci.ihtarnameBaslik.TebligatNo);
            Assert.NotEqual(ilkId, ikinci.ihtarnameBaslik.Id);
        }

        [Fact]
        public void BvkTebligatOdemeBaslikSV_odeme_emrini_yazar_ve_okur()
        {
            BvkTebligatOdemeBaslikSV sv = new BvkTebligatOdemeBaslikSV();
            BvkSicilCL sicil = SicilYaz();
            long yil = Rnd.Next(2100, 2900);
            BvkTebligatOdemeBaslikType yaz = new BvkTebligatOdemeBaslikType { ServisKontrol = Istek() };
            yaz.odemeBaslik.Yil = yil;
            // Same flow as the seizure order: propose the next number of a random year, save, then
            // read back by year and number.
            yaz.odemeBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatOdemeBaslikType { ServisKontrol = Istek(), aramaYil = yil }).odemeBaslik.TebligatNo;
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.BvkSicilId = sicil.Id);
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.SicilKodu = sicil.Kodu);
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.Adi = "ODEME");
            BvkTebligatOdemeBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.Equal(1, kayit.odemeBaslik.TebligatNo);

            BvkTebligatOdemeBaslikType oku = new BvkTebligatOdemeBaslikType { ServisKontrol = Istek() };
            oku.odemeBaslik.Yil = yil;
            oku.odemeBaslik.TebligatNo = 1;
            // Read back by year and number 1, the number the save reported.
            BvkTebligatOdemeBaslikCL okunan = sv.KayitOku(oku).odemeBaslik;
            Assert.Equal(kayit.odemeBaslik.Id, okunan.Id);
            Assert.Equal("ODEME", okunan.Adi);
            Assert.Equal(sicil.Kodu, okunan.SicilKodu);
        }

        [Fact]
        public void BvkTebligatOdemeyeCagriBaslikSV_odemeye_cagriyi_yazar_ve_okur()
        {
            BvkTebligatOdemeyeCagriBaslikSV sv = new BvkTebligatOdemeyeCagriBaslikSV();
            BvkSicilCL sicil = SicilYaz();
            long yil = Rnd.Next(2100, 2900);
            BvkTebligatOdemeyeCagriBaslikType yaz = new BvkTebligatOdemeyeCagriBaslikType { ServisKontrol = Istek() };
            yaz.odemeyeCagriBaslik.Yil = yil;
            // Same flow again for the call to pay, with the header under odemeyeCagriBaslik.
            yaz.odemeyeCagriBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatOdemeyeCagriBaslikType { ServisKontrol = Istek(), aramaYil = yil }).odemeyeCagriBaslik.TebligatNo;
            yaz.odemeyeCagriBaslik.SetDegisenler(yaz.odemeyeCagriBaslik.BvkSicilId = sicil.Id);
            yaz.odemeyeCagriBaslik.SetDegisenler(yaz.odemeyeCagriBaslik.SicilKodu = sicil.Kodu);
            yaz.odemeyeCagriBaslik.SetDegisenler(yaz.odemeyeCagriBaslik.Adi = "CAGRI");
            BvkTebligatOdemeyeCagriBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            Assert.Equal(1, kayit.odemeyeCagriBaslik.TebligatNo);

            BvkTebligatOdemeyeCagriBaslikType oku = new BvkTebligatOdemeyeCagriBaslikType { ServisKontrol = Istek() };
            oku.odemeyeCagriBaslik.Yil = yil;
            oku.odemeyeCagriBaslik.TebligatNo = 1;
            BvkTebligatOdemeyeCagriBaslikCL okunan = sv.KayitOku(oku).odemeyeCagriBaslik;
            Assert.Equal(kayit.odemeyeCagriBaslik.Id, okunan.Id);
            Assert.Equal("CAGRI", okunan.Adi);
        }

        [Fact]
        public void TopluHacizBildiriBaslikSV_kuruma_bildiriyi_haciz_satiriyla_yazar_ve_okur()
        {
            // The notices go to an institution, which is written first. KurumAdi carries a random
            // suffix, so each run gets its own row.
            TebligatHacizVarakasiKurumType kurum = new TebligatHacizVarakasiKurumType { ServisKontrol = Istek() };
            kurum.HacizVarakasiKurum.KurumTipi = 1;
            kurum.HacizVarakasiKurum.KurumTipiAdi = "BANKA";
            kurum.HacizVarakasiKurum.Hitap = "MUDURLUGUNE";
            kurum.HacizVarakasiKurum.SetDegisenler(kurum.HacizVarakasiKurum.KurumAdi = "BANKA " + Rnd.Next(1000, 9999));
            long kurumId = new BvkTebligatHacizVarakasiKurumSV().Islem("KAYIT", kurum).HacizVarakasiKurum.Id;
            // A seizure order on a new person for 60 with 4 late charge, in a random year. The
            // notice's line points at its Id.
            BvkTebligatHacizBaslikCL haciz = HacizYaz(SicilYaz(), Rnd.Next(2100, 2900), 60m, 4m);

            TopluHacizBildiriBaslikSV sv = new TopluHacizBildiriBaslikSV();
            long bildiriNo = Rnd.Next(100000, 999999);
            // BildiriNo is a random six-digit number. KayitOku below finds the notice again by
            // this number.
            TopluHacizBildirisiBaslikType yaz = new TopluHacizBildirisiBaslikType { ServisKontrol = Istek() };
            yaz.TopluHacizBildirisiBaslik.BildiriNo = bildiriNo;
            yaz.TopluHacizBildirisiBaslik.KurumId = kurumId;
            yaz.TopluHacizBildirisiBaslik.SetDegisenler(yaz.TopluHacizBildirisiBaslik.KurumTipiId = 1);
            TopluHacizBildirisiDetayCL toplu = new TopluHacizBildirisiDetayCL();
            toplu.SetDegisenler(toplu.HacizBaslikId = haciz.Id);
            toplu.SetDegisenler(toplu.DetaySira = 1);
            yaz.DetayList.Add(toplu);
            // The same notice also carries a single-notice header and its own detail list, each
            // pointing at the same institution and seizure order, and both are saved with one
            // KayitYaz.
            yaz.TekliHacizBildirisiBaslik.KurumId = kurumId;
            yaz.TekliHacizBildirisiBaslik.KurumTipiId = 1;
            BvkTebligatHacizBildiriDetayCL tekli = new BvkTebligatHacizBildiriDetayCL();
            tekli.SetDegisenler(tekli.HacizBaslikId = haciz.Id);
            tekli.SetDegisenler(tekli.DetaySira = 1);
            yaz.TekliDetayList.Add(tekli);
            TopluHacizBildirisiBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            TopluHacizBildirisiBaslikType oku = new TopluHacizBildirisiBaslikType { ServisKontrol = Istek() };
            oku.TopluHacizBildirisiBaslik.BildiriNo = bildiriNo;
            // Found by BildiriNo alone; the Id and institution show that it is the notice just
            // saved.
            TopluHacizBildirisiBaslikCL okunan = sv.KayitOku(oku).TopluHacizBildirisiBaslik;
            Assert.Equal(kayit.TopluHacizBildirisiBaslik.Id, okunan.Id);
            Assert.Equal(kurumId, okunan.KurumId);

            TopluHacizBildirisiBaslikType detay = new TopluHacizBildirisiBaslikType { ServisKontrol = Istek() };
            detay.TopluHacizBildirisiBaslik.Id = okunan.Id;
            // DetayOku takes the header Id and returns the lines in a TABLO table; exactly one is
            // expected.
            DataRow satir = Assert.Single(sv.DetayOku(detay).data.Tables["TABLO"].Rows.Cast<DataRow>());
            Assert.Equal(haciz.Id, Convert.ToInt64(satir["HACIZBASLIKID"]));
            Assert.Equal(60m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            // 60 debt plus the seizure line's 4 late charge makes 64.
            Assert.Equal(64m, Convert.ToDecimal(satir["SONUCTOPLAM"]));
        }

        // A second notice saved under a number the institution already holds keeps the
        // institution and gets the institution's next number.
        [Fact]
        public void TopluHacizBildiriBaslikSV_kullanilan_numaraya_kurumun_sonraki_numarasini_verir()
        {
            TebligatHacizVarakasiKurumType kurum = new TebligatHacizVarakasiKurumType { ServisKontrol = Istek() };
            kurum.HacizVarakasiKurum.KurumTipi = 1;
            kurum.HacizVarakasiKurum.KurumTipiAdi = "BANKA";
            kurum.HacizVarakasiKurum.Hitap = "MUDURLUGUNE";
            kurum.HacizVarakasiKurum.SetDegisenler(kurum.HacizVarakasiKurum.KurumAdi = "BANKA " + Rnd.Next(1000, 9999));
            long kurumId = new BvkTebligatHacizVarakasiKurumSV().Islem("KAYIT", kurum).HacizVarakasiKurum.Id;
            long bildiriNo = Rnd.Next(100000, 999999);
            TopluHacizBildirisiBaslikType oku = new TopluHacizBildirisiBaslikType { ServisKontrol = Istek() };
            // Two saves with the same BildiriNo to the same institution. Only oku's number is
            // updated in each pass, so after the loop it holds the second save's number.
            for (int i = 0; i < 2; i++)
            {
                TopluHacizBildirisiBaslikType yaz = new TopluHacizBildirisiBaslikType { ServisKontrol = Istek() };
                yaz.TopluHacizBildirisiBaslik.BildiriNo = bildiriNo;
                // One chained assignment sets both headers to the same institution.
                yaz.TopluHacizBildirisiBaslik.KurumId = yaz.TekliHacizBildirisiBaslik.KurumId = kurumId;
                yaz.TopluHacizBildirisiBaslik.SetDegisenler(yaz.TopluHacizBildirisiBaslik.KurumTipiId = 1);
                yaz.TekliHacizBildirisiBaslik.KurumTipiId = 1;
                TopluHacizBildirisiBaslikType kayit = new TopluHacizBildiriBaslikSV().KayitYaz(yaz);
                Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
                oku.TopluHacizBildirisiBaslik.BildiriNo = kayit.TopluHacizBildirisiBaslik.BildiriNo;
            }
            // The first save keeps the random number; the second moves to the next one, bildiriNo
            // + 1, and reading by it returns the same institution.
            Assert.Equal(bildiriNo + 1, oku.TopluHacizBildirisiBaslik.BildiriNo);
            Assert.Equal(kurumId, new TopluHacizBildiriBaslikSV().KayitOku(oku).TopluHacizBildirisiBaslik.KurumId);
        }

        [Fact]
        public void BvkTebligatRaporlarSV_genel_rapor_haciz_varakasini_toplamiyla_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkTebligatHacizBaslikCL haciz = HacizYaz(sicil, Rnd.Next(2100, 2900), 250m, 3m);
            // The sicil range is one person wide, so only this test's order can appear. BolumTipi
            // is set to an empty string.
            RaporType rapor = new RaporType { ServisKontrol = Istek(), RaporTipi = 1, TebligatTipi = 5, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, BolumTipi = "" };
            // The 1–31 May 2024 range holds the order's fixed date of 2 May 2024.
            rapor.BslTebligatTarihi = new DateTime(2024, 5, 1);
            rapor.BtsTebligatTarihi = new DateTime(2024, 5, 31);
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().TebligatGenelRaporListesi(rapor).Data.Tables["RAPOR"].Rows.Cast<DataRow>());
            Assert.Equal(haciz.TebligatNo, Convert.ToInt64(satir["TEBLIGATNO"]));
            Assert.Equal(250m, Convert.ToDecimal(satir["TOPLAM"]));
            // TOPLAM is the line's 250. The cancellation column reads "-" for an order that is not
            // cancelled.
            Assert.Equal("-", satir["IPTALDURUMU"]);

            // Once the order is cancelled, the list of active orders leaves it out and the list of cancelled ones marks it.
            BvkTebligatHacizBaslikType iptal = new BvkTebligatHacizBaslikType { ServisKontrol = Istek() };
            iptal.tebligatBaslik.Id = haciz.Id;
            iptal.tebligatBaslik.IptalAciklama = "YANLIS BORC";
            // KayitIptal takes the header Id and a cancellation text; here IslemSonuc true means
            // success.
            Assert.True(new BvkTebligatHacizBaslikSV().KayitIptal(iptal).IslemSonuc);
            rapor.ServisKontrol = Istek();
            rapor.IptalDurumu = 2;
            // Before each report call the request is built anew; only IptalDurumu changes between
            // the calls.
            Assert.Empty(new BvkTebligatRaporlarSV().TebligatGenelRaporListesi(rapor).Data.Tables["RAPOR"].Rows);
            rapor.ServisKontrol = Istek();
            rapor.IptalDurumu = 3;
            Assert.Equal("IPTAL", Assert.Single(new BvkTebligatRaporlarSV().TebligatGenelRaporListesi(rapor).Data.Tables["RAPOR"].Rows.Cast<DataRow>())["IPTALDURUMU"]);
        }
        // A person owing 1000 due on the 1st three months before this month, under a tax item of
        // late-payment type 1 at 2.5 % a month. The notices' debt lists read the charge up to today;
        // a month begun counts, so this month counts too once its 1st has passed: 4 (3 on the 1st) x 25.00.
        static BvkSicilCL GecikmeliBorcluYaz(out decimal gecikme)
        {
            BireyKurumWSTests.TahsilatParametresiYaz();
            // Writes a late-charge rate of 2.5 % a month from 1 January 2020 under type 1, so 1000
            // gives 25.00 a month.
            BireyKurumWSTests.OranYaz(1, 1, (new DateTime(2020, 1, 1), 2.5m));
            BvkSicilCL sicil = SicilYaz();
            // The due date is the 1st of the month three months back: run on 15 March, it is 1
            // December.
            BireyKurumWSTests.BeyanYaz(sicil, BireyKurumWSTests.VergiKalemiYaz(1), 1000m, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-3));
            // On 15 March the day is above 1, so 4 × 25 = 100; on 1 March it is 3 × 25 = 75. The
            // callers compare this with the services' GECIKME column.
            gecikme = 25m * (DateTime.Today.Day > 1 ? 4 : 3);
            return sicil;
        }

        // The one line of a notice's debt list: 1000, its charge and their sum; returns the accrual line.
        static long BorcSatiri(DataTable dt, decimal gecikme)
        {
            // All callers expect one debt line, so a second line would mean a debt leaked in from
            // somewhere else.
            DataRow satir = Assert.Single(dt.Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(satir["TOPLAM"]));
            Assert.Equal(gecikme, Convert.ToDecimal(satir["GECIKME"]));
            Assert.Equal(1000m + gecikme, Convert.ToDecimal(satir["SONUCTOPLAM"]));
            // The line's accrual Id is returned so a later payment order can point at it.
            return Convert.ToInt64(satir["BVKTAHAKKUKDETAYID"]);
        }

        // A payment order of the person holding the accrual line, in the delivery state given; returns its id.
        static long OdemeEmriYaz(BvkSicilCL sicil, long borc, int tebligDurumu)
        {
            BvkTebligatOdemeBaslikType yaz = new BvkTebligatOdemeBaslikType { ServisKontrol = Istek() };
            // Each order gets its own random year and the number proposed for it, so orders
            // written by one test do not clash.
            yaz.odemeBaslik.Yil = Rnd.Next(2100, 2900);
            yaz.odemeBaslik.TebligatNo = new BvkTebligatOdemeBaslikSV().OkuSonKodu(new BvkTebligatOdemeBaslikType { ServisKontrol = Istek(), aramaYil = yaz.odemeBaslik.Yil }).odemeBaslik.TebligatNo;
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.BvkSicilId = sicil.Id);
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.SicilKodu = sicil.Kodu);
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.TebligDurumu = tebligDurumu);
            BvkTebligatOdemeDetayCL detay = new BvkTebligatOdemeDetayCL();
            detay.SetDegisenler(detay.DetaySira = 1);
            detay.SetDegisenler(detay.BvkTahakkukDetayId = borc);
            // BorcToplam is always 1000 here, whatever the line's own amount; tests that pass a
            // smaller debt check only links or counts.
            detay.SetDegisenler(detay.BorcToplam = 1000m);
            yaz.DetayList.Add(detay);
            BvkTebligatOdemeBaslikType kayit = new BvkTebligatOdemeBaslikSV().KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            return kayit.odemeBaslik.Id;
        }

        // The payment order's debt list gives the overdue debt with its charge; once a new order
        // holds it, it is not offered again.
        [Fact]
        public void BvkTebligatOdemeBaslikSV_borclari_gecikmesiyle_listeler()
        {
            BvkSicilCL sicil = GecikmeliBorcluYaz(out decimal gecikme);
            BvkTebligatOdemeBaslikSV sv = new BvkTebligatOdemeBaslikSV();
            // The first list must hold the one overdue line with its charge; its Id then goes into
            // the payment order.
            long borc = BorcSatiri(sv.BorcOku(new BvkTebligatOdemeBaslikType { ServisKontrol = Istek(), aramaSicilNo = sicil.Kodu }).Data.Tables["BORC"], gecikme);
            OdemeEmriYaz(sicil, borc, 0);
            // With an order now holding the line, the same query is expected to return no rows.
            Assert.Empty(sv.BorcOku(new BvkTebligatOdemeBaslikType { ServisKontrol = Istek(), aramaSicilNo = sicil.Kodu }).Data.Tables["BORC"].Rows);
        }

        // Cancelling one of a seizure order's two payment-order links removes that link alone.
        [Fact]
        public void BvkTebligatHacizBaslikSV_haciz_baglantisinin_iptali_yalniz_onu_siler()
        {
            BvkSicilCL sicil = SicilYaz();
            BvkTebligatHacizBaslikCL haciz = HacizYaz(sicil, Rnd.Next(2100, 2900), 100m, 0m);
            // The seizure order's own accrual line, read from the debt view by person Id; both
            // payment orders are written on it.
            long borc = Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BVKTAHAKKUKDETAYID FROM V_BVKBORC WHERE BVKSICILID = " + sicil.Id));
            BvkTebligatHacizBaslikSV sv = new BvkTebligatHacizBaslikSV();
            BvkTebligatHacizCL[] baglar = new BvkTebligatHacizCL[2];
            for (int i = 0; i < 2; i++)
            {
                BvkTebligatHacizBaslikType yaz = new BvkTebligatHacizBaslikType { ServisKontrol = Istek() };
                yaz.haciz.SetDegisenler(yaz.haciz.BvkTebligatHacizBaslikId = haciz.Id);
                // Each pass writes a new payment order and links it to the seizure order with
                // KAYITHACIZ.
                yaz.haciz.SetDegisenler(yaz.haciz.BvkTebOdemeId = OdemeEmriYaz(sicil, borc, 0));
                baglar[i] = sv.Islem("KAYITHACIZ", yaz).haciz;
                Assert.True(baglar[i].KayitEdildimi);
            }
            // IPTALHACIZ takes the whole saved link object, not just its Id.
            Assert.True(sv.Islem("IPTALHACIZ", new BvkTebligatHacizBaslikType { ServisKontrol = Istek(), haciz = baglar[0] }).haciz.IptalEdildimi);
            // Read straight from the link table: exactly the second link's Id is left under this
            // seizure order.
            Assert.Equal(new[] { baglar[1].Id }, VtIslem.ExecuteReader("SELECT ID FROM BVKTEBHACIZ WHERE BVKTEBHACIZBASLIKID = " + haciz.Id).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])));
        }

        // A seizure order offers only debts on a delivered payment order: none before, the debt
        // with its charge after.
        [Fact]
        public void BvkTebligatHacizBaslikSV_teblig_edilmis_odeme_emrindeki_borcu_gecikmesiyle_listeler()
        {
            BvkSicilCL sicil = GecikmeliBorcluYaz(out decimal gecikme);
            BvkTebligatHacizBaslikSV sv = new BvkTebligatHacizBaslikSV();
            // Before any payment order is delivered, the seizure order's debt list for this person
            // is empty.
            Assert.Empty(sv.BorcOku(new BvkTebligatHacizBaslikType { ServisKontrol = Istek(), aramaSicilNo = sicil.Kodu }).dsTebligatBaslikListesi.Tables["BORC"].Rows);
            long borc = Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BVKTAHAKKUKDETAYID FROM V_BVKBORC WHERE BVKSICILID = " + sicil.Id));
            // State 1 writes the payment order as delivered. After that the same query must give
            // the debt with its charge.
            OdemeEmriYaz(sicil, borc, 1);
            Assert.Equal(borc, BorcSatiri(sv.BorcOku(new BvkTebligatHacizBaslikType { ServisKontrol = Istek(), aramaSicilNo = sicil.Kodu }).dsTebligatBaslikListesi.Tables["BORC"], gecikme));
        }

        // The tax notice lists the debt with its charge.
        [Fact]
        public void BvkTebligatIhtarnameBaslikSV_borclari_gecikmesiyle_listeler()
        {
            BvkSicilCL sicil = GecikmeliBorcluYaz(out decimal gecikme);
            BorcSatiri(new BvkTebligatIhtarnameBaslikSV().BorcOku(new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek(), aramaSicilNo = sicil.Kodu }).Data.Tables["BORC"], gecikme);
        }

        // The call to pay lists the overdue debt with its charge and leaves out one not yet due.
        [Fact]
        public void BvkTebligatOdemeyeCagriBaslikSV_vadesi_gecmis_borcu_gecikmesiyle_listeler()
        {
            BvkSicilCL sicil = GecikmeliBorcluYaz(out decimal gecikme);
            // A second debt of 500 due in 30 days. BorcSatiri still expects one line of 1000, so
            // this one must be left out.
            BireyKurumWSTests.BeyanYaz(sicil, BireyKurumWSTests.VergiKalemiYaz(1), 500m, DateTime.Today.AddDays(30));
            BorcSatiri(new BvkTebligatOdemeyeCagriBaslikSV().BorcOku(new BvkTebligatOdemeyeCagriBaslikType { ServisKontrol = Istek(), aramaSicilNo = sicil.Kodu }).Data.Tables["BORC"], gecikme);
        }
        // The payment-order list over open debts sums a debt once, though two undelivered
        // orders hold it, and gives its line once.
        [Fact]
        public void BvkTebligatRaporlarSV_odeme_emri_listesi_iki_emirdeki_borcu_bir_kez_toplar()
        {
            BvkSicilCL sicil = SicilYaz();
            // A 100 accrual line, and below it two payment orders in state 0 on that same line.
            long borc = TahakkukDetayYaz(sicil, 100m);
            OdemeEmriYaz(sicil, borc, 0);
            OdemeEmriYaz(sicil, borc, 0);
            // List state 3 and address type 1. Kriter narrows the list to this one person.
            TebligatBorcListesiSorguKriteri kriter = Kriter(sicil, 3);
            kriter.AdresTuru = 1;
            DataSet ds = new BvkTebligatRaporlarSV().TebligatOdemeEmriListesi(kriter);
            // One header row whose BORCTUTAR is 100, not 200, and one detail row, though two
            // orders hold the debt.
            Assert.Equal(100m, Convert.ToDecimal(Assert.Single(ds.Tables["BVKTEBLIGATBASLIK"].Rows.Cast<DataRow>())["BORCTUTAR"]));
            Assert.Single(ds.Tables["BVKTEBLIGATDETAY"].Rows);
        }

        // The general debt report gives the debt with its charge up to today and their sum; a tax
        // item list with no number in it matches nothing.
        [Fact]
        public void BvkTebligatRaporlarSV_genel_borc_durumu_borcu_gecikmesiyle_verir()
        {
            BvkSicilCL sicil = GecikmeliBorcluYaz(out decimal gecikme);
            // Vergiler is an empty string, and the debt is still listed.
            RaporType rapor = new RaporType { ServisKontrol = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, Vergiler = "" };
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().GenelBorcDurumu(rapor).Data.Tables["BORCDURUM"].Rows.Cast<DataRow>());
            Assert.Equal(1000m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            Assert.Equal(gecikme, Convert.ToDecimal(satir["GECIKME"]));
            Assert.Equal(1000m + gecikme, Convert.ToDecimal(satir["GENELBORCTOPLAM"]));
            rapor.ServisKontrol = Istek();
            // A tax item list of just "X" holds no number, so no debt matches it.
            rapor.Vergiler = "X";
            Assert.Empty(new BvkTebligatRaporlarSV().GenelBorcDurumu(rapor).Data.Tables["BORCDURUM"].Rows);
        }

        // List criteria for the one person, the name filters left empty.
        static TebligatBorcListesiSorguKriteri Kriter(BvkSicilCL sicil, int tebligatDurumu)
        {
            // Both ends of the sicil range are the same code, which limits every list to the one
            // person. The name filters are empty strings.
            return new TebligatBorcListesiSorguKriteri { Istek = Istek(), TebligatDurumu = tebligatDurumu, SicilKodu1 = sicil.Kodu, SicilKodu2 = sicil.Kodu, Adi = "", Soyadi = "", Yetkilisi = "", AnaAdi = "", BabaAdi = "" };
        }

        // The call to pay over open overdue debts, with no declaration type given, lists the
        // debtor with the debt.
        [Fact]
        public void BvkTebligatRaporlarSV_odemeye_cagri_listesi_beyan_tipi_verilmeden_borcluyu_listeler()
        {
            BvkSicilCL sicil = GecikmeliBorcluYaz(out decimal gecikme);
            // Only state 3 and the person are set; no declaration type is given.
            DataSet ds = new BvkTebligatRaporlarSV().TebligatOdemeyeCagriListesi(Kriter(sicil, 3));
            Assert.Equal(1000m, Convert.ToDecimal(Assert.Single(ds.Tables["BVKTEBLIGATBASLIK"].Rows.Cast<DataRow>())["BORCTUTAR"]));
            Assert.Single(ds.Tables["BVKTEBLIGATDETAY"].Rows);
        }

        // A tax notice of the person in the delivery state given, with one line of a new debt
        // of 300 accrued on the day given; returns its id.
        static long IhbarnameYaz(BvkSicilCL sicil, int tebligDurumu, DateTime tahakkukTarihi)
        {
            BvkTebligatIhtarnameBaslikSV sv = new BvkTebligatIhtarnameBaslikSV();
            BvkTebligatIhtarnameBaslikType yaz = new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek() };
            yaz.ihtarnameBaslik.Yil = Rnd.Next(2100, 2900);
            // Random year plus the proposed number, the same way OdemeEmriYaz numbers its orders.
            yaz.ihtarnameBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek(), aramaYil = yaz.ihtarnameBaslik.Yil }).ihtarnameBaslik.TebligatNo;
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.BvkSicilId = sicil.Id);
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.SicilKodu = sicil.Kodu);
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.TebligDurumu = tebligDurumu);
            BvkTebligatIhtarnameDetayCL detay = new BvkTebligatIhtarnameDetayCL();
            detay.SetDegisenler(detay.DetaySira = 1);
            // Each call writes a new 300 accrual line for the person, so the notice never shares a
            // line with another test.
            detay.SetDegisenler(detay.BvkTahakkukDetayId = TahakkukDetayYaz(sicil, 300m));
            detay.SetDegisenler(detay.BorcTutar = 300m);
            detay.SetDegisenler(detay.BorcToplam = 300m);
            // The line's accrual date is the one passed in. The bulk payment-order test filters on
            // it.
            detay.SetDegisenler(detay.TahakkuTarihi = tahakkukTarihi);
            yaz.DetayList.Add(detay);
            BvkTebligatIhtarnameBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            return kayit.ihtarnameBaslik.Id;
        }

        // Cancelling one of a payment order's two notice links removes that link alone.
        [Fact]
        public void BvkTebligatOdemeBaslikSV_ihbarname_baglantisinin_iptali_yalniz_onu_siler()
        {
            BvkSicilCL sicil = SicilYaz();
            // A 100 payment order in state 0. Both links below attach a new tax notice to it.
            long odeme = OdemeEmriYaz(sicil, TahakkukDetayYaz(sicil, 100m), 0);
            BvkTebligatOdemeBaslikSV sv = new BvkTebligatOdemeBaslikSV();
            BvkTebligatOdemeCL[] baglar = new BvkTebligatOdemeCL[2];
            for (int i = 0; i < 2; i++)
            {
                BvkTebligatOdemeBaslikType yaz = new BvkTebligatOdemeBaslikType { ServisKontrol = Istek() };
                yaz.odeme.SetDegisenler(yaz.odeme.BvkTebligatOdemeBaslikId = odeme);
                // The three-argument IhbarnameYaz: an undelivered notice of today with its own new
                // 300 line.
                yaz.odeme.SetDegisenler(yaz.odeme.BvkTebIhtarnameId = IhbarnameYaz(sicil, 0, DateTime.Today));
                baglar[i] = sv.Islem("KAYITODEME", yaz).odeme;
                Assert.True(baglar[i].KayitEdildimi);
            }
            // As with the seizure links, IPTALODEME takes the whole saved link object.
            Assert.True(sv.Islem("IPTALODEME", new BvkTebligatOdemeBaslikType { ServisKontrol = Istek(), odeme = baglar[0] }).odeme.IptalEdildimi);
            // The link table by payment order: only the second link's Id is left.
            Assert.Equal(new[] { baglar[1].Id }, VtIslem.ExecuteReader("SELECT ID FROM BVKTEBODEME WHERE BVKTEBODEMEBASLIKID = " + odeme).Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])));
        }

        // With notices not to be repeated, the list of delivered tax notices to follow up gives
        // the notice with its unpaid line.
        [Fact]
        public void BvkTebligatRaporlarSV_teblig_edilmis_ihbarnameyi_satiriyla_listeler()
        {
            TebligatVergiIhbarnamesiParametreType parametre = new TebligatVergiIhbarnamesiParametreType { ServisKontrol = Istek() };
            // The parameter row is shared with the parameter test, which writes 3 to it. Setting 0
            // here keeps this report from depending on which test ran last.
            parametre.VergiIhbarnamesiParametre.TebligatTekrari = 0;
            Assert.False(new BvkTebligatVergiIhbarnamesiParametreSV().Islem("KAYIT", parametre).IslemSonuc);
            BvkSicilCL sicil = SicilYaz();
            IhbarnameYaz(sicil, 1, DateTime.Today);
            // State 1 and the one person. The notice's 300 line must come back as one header and
            // one detail row.
            DataSet ds = new BvkTebligatRaporlarSV().VergiIhbarnamesiGonderileceklerListesi(Kriter(sicil, 1));
            Assert.Equal(300m, Convert.ToDecimal(Assert.Single(ds.Tables["BVKTEBLIGATBASLIK"].Rows.Cast<DataRow>())["BORCTUTAR"]));
            Assert.Single(ds.Tables["BVKTEBLIGATDETAY"].Rows);
        }

        // The bulk payment orders from tax notices filter the lines by their accrual date.
        [Fact]
        public void BvkTebligatRaporlarSV_toplu_odeme_emri_tahakkuk_tarihine_gore_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            // Undelivered, with an accrual date of 10 March 2024 inside the 1–31 March range set
            // below.
            IhbarnameYaz(sicil, 0, new DateTime(2024, 3, 10));
            TebligatBorcListesiSorguKriteri kriter = Kriter(sicil, 1);
            kriter.BslTahakkukTarihi = new DateTime(2024, 3, 1);
            kriter.BtsTahakkukTarihi = new DateTime(2024, 3, 31);
            DataSet ds = new BvkTebligatRaporlarSV().OdemeEmriTopluGonderim(kriter);
            Assert.Equal(300m, Convert.ToDecimal(Assert.Single(ds.Tables["BVKTEBLIGATBASLIK"].Rows.Cast<DataRow>())["BORCTUTAR"]));
            Assert.Single(ds.Tables["BVKTEBLIGATDETAY"].Rows);
        }

        // The general debt report names the latest document on a debt with its date: after a
        // seizure order of 02.05.2024, a payment order of 01.06.2024.
        [Fact]
        public void BvkTebligatRaporlarSV_genel_borc_durumu_son_belgeyi_tarihiyle_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            HacizYaz(sicil, Rnd.Next(2100, 2900), 250m, 0m);
            // The accrual line is read from the debt view, as in the seizure link test, and an
            // undelivered payment order is written on it.
            OdemeEmriYaz(sicil, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT BVKTAHAKKUKDETAYID FROM V_BVKBORC WHERE BVKSICILID = " + sicil.Id)), 0);
            // The order's document date is changed in the database to 1 June 2024, so it is later
            // than the seizure order's fixed 2 May 2024.
            VtIslem.ExecuteNonQuery("UPDATE BVKTEBODEMEBASLIK SET BELGETARIHI = DATE '2024-06-01' WHERE BVKSICILID = " + sicil.Id);
            RaporType rapor = new RaporType { ServisKontrol = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, Vergiler = "" };
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().GenelBorcDurumu(rapor).Data.Tables["BORCDURUM"].Rows.Cast<DataRow>());
            Assert.Equal("Odeme Emri", satir["TUR"]);
            // The date comes back as dd/MM/yyyy text.
            Assert.Equal("01/06/2024", satir["TEBLITARIH"]);
        }

        // The last undelivered payment order of a person: with none yet, year and number stay 0;
        // after one is written, its year and number.
        [Fact]
        public void BvkTebligatOdemeBaslikSV_sicilin_son_odeme_emrini_verir()
        {
            BvkTebligatOdemeBaslikSV sv = new BvkTebligatOdemeBaslikSV();
            BvkSicilCL sicil = SicilYaz();
            BvkTebligatOdemeBaslikType oku = new BvkTebligatOdemeBaslikType { ServisKontrol = Istek() };
            oku.odemeBaslik.SicilKodu = sicil.Kodu;
            // With no payment order yet, the number read is 0.
            Assert.Equal(0, sv.SicilSonTebligat(oku).odemeBaslik.TebligatNo);

            long yil = Rnd.Next(2100, 2900);
            BvkTebligatOdemeBaslikType yaz = new BvkTebligatOdemeBaslikType { ServisKontrol = Istek() };
            yaz.odemeBaslik.Yil = yil;
            yaz.odemeBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatOdemeBaslikType { ServisKontrol = Istek(), aramaYil = yil }).odemeBaslik.TebligatNo;
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.BvkSicilId = sicil.Id);
            yaz.odemeBaslik.SetDegisenler(yaz.odemeBaslik.SicilKodu = sicil.Kodu);
            BvkTebligatOdemeBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            oku.ServisKontrol = Istek();
            // The same request object is sent again with a new ServisKontrol, and now gives the
            // year and number of the order just saved.
            BvkTebligatOdemeBaslikCL son = sv.SicilSonTebligat(oku).odemeBaslik;
            Assert.Equal(yil, son.Yil);
            Assert.Equal(kayit.odemeBaslik.TebligatNo, son.TebligatNo);
        }

        // A tax notice of the person dated the first day given and delivered on the second, with
        // one line of 100 on the accrual line given.
        static void IhbarnameYaz(BvkSicilCL sicil, long borc, DateTime belgeTarihi, DateTime tebligTarihi)
        {
            BvkTebligatIhtarnameBaslikSV sv = new BvkTebligatIhtarnameBaslikSV();
            BvkTebligatIhtarnameBaslikType yaz = new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek() };
            yaz.ihtarnameBaslik.Yil = Rnd.Next(2100, 2900);
            yaz.ihtarnameBaslik.TebligatNo = sv.OkuSonKodu(new BvkTebligatIhtarnameBaslikType { ServisKontrol = Istek(), aramaYil = yaz.ihtarnameBaslik.Yil }).ihtarnameBaslik.TebligatNo;
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.BvkSicilId = sicil.Id);
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.SicilKodu = sicil.Kodu);
            // The document date and the delivery date are set apart, and the reports filter on one
            // or the other.
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.BelgeTarihi = belgeTarihi);
            yaz.ihtarnameBaslik.SetDegisenler(yaz.ihtarnameBaslik.TebligatTarihi = tebligTarihi);
            BvkTebligatIhtarnameDetayCL detay = new BvkTebligatIhtarnameDetayCL();
            detay.SetDegisenler(detay.DetaySira = 1);
            detay.SetDegisenler(detay.BvkTahakkukDetayId = borc);
            detay.SetDegisenler(detay.BorcTutar = 100m);
            detay.SetDegisenler(detay.BorcToplam = 100m);
            yaz.DetayList.Add(detay);
            BvkTebligatIhtarnameBaslikType kayit = sv.KayitYaz(yaz);
            Assert.True(kayit.IslemSonuc, kayit.IslemSonucAciklama);
        }

        // The debt report over a range of delivery dates lists a notice delivered inside it.
        [Fact]
        public void BvkTebligatRaporlarSV_borc_durumu_teblig_tarihi_araligindaki_ihbarnameyi_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            // A 100 line, in a notice dated 2 May 2024 and delivered 15 May 2024.
            IhbarnameYaz(sicil, TahakkukDetayYaz(sicil, 100m), new DateTime(2024, 5, 2), new DateTime(2024, 5, 15));
            // The document-date range is null and the delivery-date range set below is May 2024,
            // so the notice is matched by its delivery date. BolumTipi and BeyanTipi are strings,
            // and "51" matches the declarations that TahakkukDetayYaz writes.
            RaporType rapor = new RaporType { ServisKontrol = Istek(), TebligatTipi = 1, RaporTipi = 1, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, BolumTipi = "5", BeyanTipi = "51", BslTebligatTarihi = null, BtsTebligatTarihi = null };
            rapor.BslTebligTarihi = new DateTime(2024, 5, 1);
            rapor.BtsTebligTarihi = new DateTime(2024, 5, 31);
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().TebligatGonderilenBorclarinDurumu(rapor).Data.Tables["RAPOR"].Rows.Cast<DataRow>());
            Assert.Equal(100m, Convert.ToDecimal(satir["KALANBORC"]));
            // No receipts, so the whole 100 remains and the line reads as unpaid.
            Assert.Equal("ÖDENMEMİŞ", satir["BORCDURUM"]);
        }

        // Two receipts at 006's test desk 555 (set up with the receipt settings by its MakbuzYaz,
        // for another person) paying the accrual line: the first yesterday, the second today.
        static void MakbuzlarYaz(BvkSicilCL sicil, long borc, decimal ilk, decimal ikinci)
        {
            // Used only for its side effect: it prepares the receipt settings and desk 555 on
            // another new person. The receipt's out value is thrown away.
            BireyKurumWSTests.MakbuzYaz(SicilYaz(), 1m, out long _);
            Tahsilat.Lib.CInterface.TahsilatVezneType vezne = new Tahsilat.Lib.CInterface.TahsilatVezneType { ServisKontrol = Istek() };
            vezne.Vezne.Kodu = 555;
            // The desk is looked up by code 555 to get the Id the receipt headers need.
            long vezneId = new Tahsilat.WS.TahsilatServis.TahsilatVezneSV().Islem("OKUKEY", vezne).Vezne.Id;
            // Two passes: the first amount is dated yesterday, the second today.
            foreach ((decimal tutar, DateTime gun) in new[] { (ilk, DateTime.Today.AddDays(-1)), (ikinci, DateTime.Today) })
            {
                // Each receipt is for this person, dated and paid on its own day, with a log
                // number taken from the current clock ticks.
                Tahsilat.Lib.CLib.TahsilatKayitMakbuzBaslik baslik = new Tahsilat.Lib.CLib.TahsilatKayitMakbuzBaslik { TahsilatYili = gun.Year, VezneId = vezneId, MakbuzKesilirmi = "E", MakbuzNoNasilOlussun = "VEZNEMAKBUZBASLIKSON", KesilecekSeri = "M", MakbuzTarihi = gun, OdemeTarihi = gun, OdemeSekli = 1, SicilId = sicil.Id, LogIslemNo = DateTime.Now.Ticks.ToString() };
                // One selected debt line per receipt. It points at the accrual line and pays the
                // amount passed in, with a due date of 40 days ago like the line itself.
                Tahsilat.Lib.CLib.TahsilatBorcSecilenler satir = new Tahsilat.Lib.CLib.TahsilatBorcSecilenler { TahakkukDetayId = borc, Tutar = tutar, Toplam = tutar, SonucToplam = tutar, VadeTarihi = DateTime.Today.AddDays(-40), BolumTipi = 5, BeyanTipi = 51, TaksitNo = 1, EmlakBorcSekli = 1 };
                Tahsilat.Lib.CLib.TahsilatKayitSonuc sonuc = new Tahsilat.WS.CIslem.TahsilatIslemiCI().TahsilatKayit(baslik, new List<Tahsilat.Lib.CLib.TahsilatBorcSecilenler> { satir }, Istek());
                // HataKodu 0 is the only success check; anything else fails the test with
                // HataAciklama.
                Assert.True(sonuc.HataKodu == 0, sonuc.HataAciklama);
            }
        }

        // The cancellation report grouped by notice reads a line paid off by two receipts after
        // the notice as fully paid.
        [Fact]
        public void BvkTebligatRaporlarSV_iptal_durumu_iki_makbuzla_odenen_ihbarnameyi_tamami_odenmis_verir()
        {
            BvkSicilCL sicil = SicilYaz();
            long borc = TahakkukDetayYaz(sicil, 100m);
            // The notice is dated 10 days ago and delivered 5 days ago, so both receipts come
            // after it.
            IhbarnameYaz(sicil, borc, DateTime.Today.AddDays(-10), DateTime.Today.AddDays(-5));
            // 40 yesterday and 60 today pay off the 100 line.
            MakbuzlarYaz(sicil, borc, 40m, 60m);
            RaporType rapor = new RaporType { ServisKontrol = Istek(), TebligatTipi = 1, RaporTipi = 2, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, BolumTipi = "5", BeyanTipi = "51" };
            rapor.BslTebligatTarihi = rapor.BtsTebligatTarihi = rapor.BslTebligTarihi = rapor.BtsTebligTarihi = null;
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().TebligatGonderilenBorclarinIptalDurumu(rapor).Data.Tables["RAPOR"].Rows.Cast<DataRow>());
            // The line counts once and is fully paid across two receipts; no cancellation was
            // made.
            Assert.Equal("TAMAMI ÖDENMİŞ", satir["BORCDURUM"]);
            Assert.Equal("İPTAL EDİLMEMİŞ", satir["IPTALDURUM"]);
        }

        // The limitation list by person counts an accrual partly paid on two days once.
        [Fact]
        public void BvkTebligatRaporlarSV_zamanasimi_listesi_iki_gunde_odenen_borcu_bir_kez_toplar()
        {
            BvkSicilCL sicil = SicilYaz();
            // Two payments of 30 on two days against a 100 line.
            MakbuzlarYaz(sicil, TahakkukDetayYaz(sicil, 100m), 30m, 30m);
            // The limitation year is the current year plus 6; only the one person is in range.
            RaporType rapor = new RaporType { ServisKontrol = Istek(), RaporTipi = 2, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, ZamanAsimiYili = DateTime.Today.Year + 6 };
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().ZamanAsimiListesi(rapor).Data.Tables["ZAMANASIMI"].Rows.Cast<DataRow>());
            // 100 counted once, 60 collected, 40 left. Counting the line once for each receipt
            // would give a TOPLAM of 200.
            Assert.Equal(100m, Convert.ToDecimal(satir["TOPLAM"]));
            Assert.Equal(60m, Convert.ToDecimal(satir["TAHSILAT"]));
            Assert.Equal(40m, Convert.ToDecimal(satir["KALANBORC"]));
        }

        // The tax item analysis of notices counts a line with two receipts once.
        [Fact]
        public void BvkTebligatRaporlarSV_vergi_grubu_analizi_iki_makbuzlu_satiri_bir_kez_toplar()
        {
            // The analysis reads 041's deferral lines.
            new VtIslem().VtObjeOlustur(new Tecil.WS.CVt.VtBvkTahakkukTecilDetay().DorlezaVtObje());
            // Same setup as the cancellation report test, but with two receipts of 30, so the line
            // is not fully paid.
            BvkSicilCL sicil = SicilYaz();
            long borc = TahakkukDetayYaz(sicil, 100m);
            IhbarnameYaz(sicil, borc, DateTime.Today.AddDays(-10), DateTime.Today.AddDays(-5));
            MakbuzlarYaz(sicil, borc, 30m, 30m);
            RaporType rapor = new RaporType { ServisKontrol = Istek(), RaporTipi = 1, BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, BslTebligatTarihi = null, BtsTebligatTarihi = null };
            DataRow satir = Assert.Single(new BvkTebligatRaporlarSV().VergiGrubuBorcDurumuAnalizi(rapor).Data.Tables["RAPOR"].Rows.Cast<DataRow>());
            // 100 owed, 60 collected, 40 left on the single row.
            Assert.Equal(100m, Convert.ToDecimal(satir["BORCTOPLAM"]));
            Assert.Equal(60m, Convert.ToDecimal(satir["TAHSILAT"]));
            Assert.Equal(40m, Convert.ToDecimal(satir["BAKIYE"]));
        }

        // The bulk call to pay over old debts by map address, for a person owing nothing, gives
        // both lists empty.
        [Fact]
        public void BvkTebligatOdemeyeCagriBaslikSV_toplu_gonderim_harita_adresiyle_borcsuza_bos_liste_verir()
        {
            // A new person with no debts, list state 3, and address type 2.
            TebligatBorcListesiSorguKriteri kriter = Kriter(SicilYaz(), 3);
            kriter.AdresTuru = 2;
            // The criteria are wrapped in the call-to-pay request type. The service returns a
            // DataSet whose two tables must both exist and be empty.
            DataSet ds = new BvkTebligatOdemeyeCagriBaslikSV().OdemeyeCagriTopluGonderim(new BvkTebligatOdemeyeCagriBaslikType { ServisKontrol = Istek(), BorcListesiSorguKriteri = kriter }).Data;
            Assert.Empty(ds.Tables["BVKTEBLIGATBASLIK"].Rows);
            Assert.Empty(ds.Tables["BVKTEBLIGATDETAY"].Rows);
        }
    }
}
