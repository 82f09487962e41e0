/*
 * The class fixture builds the database objects once for the test class, first the numbering
 * objects, then the collection tables and a view over them, then the deposit module's tables,
 * function and view. Each test builds its requests with Istek() and creates its own taxpayer with
 * a random code. It saves a deposit declaration through the declaration service and reads it back
 * through the read, search, offset and report services. A service reports failure by setting
 * IslemSonuc to true and putting the text in IslemSonucAciklama, so a successful call is asserted
 * with Assert.False. All tests share one database, so single-row assertions filter by the test's
 * own taxpayer code or related-person text.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.NumaratajWS;
using Backend.Tests.SabitTanitimlarWS;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.BireyKurumServis;
using Emanet.Lib.CInterface;
using Emanet.WS.EmanetServis;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.EmanetWS
{
    /// <summary>
    /// Creates 002's, 031's, 027's and 006's objects (through 027's fixture), 033's tables and 006's
    /// view over them, then this part's tables, function and view through its own SrvVeriTabaniSV,
    /// once for the test class.
    /// </summary>
    public class EmanetVt
    {
        /// <summary>
        /// Holds the text VtOlustur returns. The fixture does not throw on it, so the object-exists
        /// test can show it as the reason a table, function or view was not created.
        /// </summary>
        public string Hata;

        public EmanetVt()
        {
            // Only the constructor's side effects are wanted: it creates the earlier modules'
            // objects that the deposit objects below depend on. The order of the steps that follow
            // must stay as it is.
            new NumaratajVt();
            // Deposit accruals are read with their collections through 033's tables.
            new Tahsilat.WS.CVt.VtOlustur().GetVtOlustur();
            // A deposit is read back through 006's V_BVKTAHAKKUKTAHSILATDETAY, made once 033's tables are there.
            new VtIslem().VtObjeOlustur(new BireyKurum.WS.CVt.VtV_BvkTahakkukTahsilatDetay().DorlezaVtObje());
            // The fixture builds its request with the test class's static Istek, so it needs the
            // same LisansNo app setting as the tests.
            Hata = new Emanet.WS.EmanetServis.SrvVeriTabaniSV().VtOlustur(new Emanet.Lib.CInterface.VtOlusturType { ServisKontrol = EmanetWSTests.Istek() });
        }
    }

    public class EmanetWSTests : IClassFixture<EmanetVt>
    {
        /// <summary>
        /// Read once from the configuration and sent as KurumLisans in every request, and as
        /// LisansNo nowhere else in this class.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        /// <summary>
        /// One shared generator gives each test its own codes and dates. A code that matches an
        /// earlier row would turn a single-row assertion into a two-row failure.
        /// </summary>
        static readonly Random Rnd = new Random();
        readonly EmanetVt vt;

        public EmanetWSTests(EmanetVt vt)
        {
            this.vt = vt;
        }

        /// <summary>
        /// Returns a new request on every call. The report test assigns a fresh one before its
        /// second call instead of sending the same request twice.
        /// </summary>
        internal static ServisIstek Istek()
        {
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", Tarih = DateTime.Today, SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        [Fact]
        public void SrvVeriTabaniSV_tablolari_fonksiyonu_ve_gorunumu_olusturur()
        {
            // The three tables, the function and the view that VtOlustur makes. The failure text
            // adds Hata so a creation error shows its cause.
            foreach (string ad in new[] { "EMANETGENELPARAMETRE", "BVKBEYANDETAYEMANET", "EMANETTAHAKKUKTAHSILAT", "FN_EMANETTAHSILATTOPLAMI", "V_EMANETTAHAKKUK" })
                Assert.True(new VtIslem().VtObjeVarmi(ad), ad + ": " + vt.Hata);
        }

        // A deposit declaration taken from a new taxpayer's record, with one accrual line, saved
        // through the declaration service as the form sends it.
        static EmanetBeyanTahakkukType BeyanIstegi(BvkSicilCL sicil, string ilgili, decimal tutar)
        {
            // Each declaration gets a new region whose code is from 10000 to 99998, because
            // Rnd.Next excludes its upper bound. The region is saved through TntBolgeSV only to
            // get the id for BolgeId.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Rnd.Next(10000, 99999);
            // Every record field here is assigned inside the argument of SetDegisenler, the same
            // way the services' callers set fields before a save.
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "BOLGE");
            // The year is from 2005 to 2029 and the day is always 1 March. The same date is the
            // accrual, declaration, acceptance and deposit date.
            DateTime tarih = new DateTime(Rnd.Next(2005, 2030), 3, 1);
            // TahakkukDetayKayitEdilsinmi is true so the accrual line added below is saved
            // together with the declaration.
            EmanetBeyanTahakkukType t = new EmanetBeyanTahakkukType { ServisKontrol = Istek(), ModulKodu = 15, TahakkukTarihi = tarih, TahakkukDetayKayitEdilsinmi = true };
            t.Beyan.SetDegisenler(t.Beyan.BolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id);
            t.Beyan.SetDegisenler(t.Beyan.SicilId = sicil.Id);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTipi = new SabitTanitimlar.Lib.CLib.GelirBeyanTipleri().BeyanTipi_Emanet);
            // Form 2 is the one the service accepts. The test contrasts it with form 1 further
            // down.
            t.Beyan.SetDegisenler(t.Beyan.BeyanSekli = 2);
            t.Beyan.SetDegisenler(t.Beyan.BeyanTarihi = tarih);
            t.Beyan.SetDegisenler(t.Beyan.KabulTarihi = tarih);
            t.Emanet.SetDegisenler(t.Emanet.Ilgili = ilgili);
            t.Emanet.SetDegisenler(t.Emanet.Matrah = tutar);
            t.Emanet.SetDegisenler(t.Emanet.EmanetTarihi = tarih);
            // One accrual line whose Matrah, Tutar and Toplam all equal the amount. For example,
            // 250 reads back as TOPLAM 250, and 400 with nothing collected reads back as KALAN
            // 400.
            t.TahakkukDetayList.Add(new BvkTahakkukDetayCL { VergiKalemiId = SabitTanitimlarWSTests.VergiKalemi().Id, Yili = tarih.Year, Donem = 1, TaksitNo = 1, VadeTarihi = tarih, Matrah = tutar, Tutar = tutar, Toplam = tutar });
            return t;
        }

        static BvkSicilCL SicilYaz()
        {
            BvkSicilType yaz = new BvkSicilType { ServisKontrol = Istek() };
            // The code is 500000000 plus 1 to 99999998. The surname carries the code, so each
            // taxpayer's name is distinct as well.
            yaz.Sicil.SetDegisenler(yaz.Sicil.Kodu = 500000000L + Rnd.Next(1, 99999999));
            yaz.Sicil.SetDegisenler(yaz.Sicil.MukelefTipi = 1);
            yaz.Sicil.SetDegisenler(yaz.Sicil.Adi = "EMANETCI");
            yaz.Sicil.SetDegisenler(yaz.Sicil.Soyadi = "S" + yaz.Sicil.Kodu);
            return new BvkSicilSV().Islem("KAYIT", yaz).Sicil;
        }

        [Fact]
        public void EmanetBeyanTahakkukSV_emaneti_tahakkukuyla_kaydeder_okur_ve_ilgiliden_bulur()
        {
            BvkSicilCL sicil = SicilYaz();
            // The related-person text carries the taxpayer code, so the search below matches only
            // this declaration.
            string ilgili = "ILGILI " + sicil.Kodu;
            EmanetBeyanTahakkukSV sv = new EmanetBeyanTahakkukSV();
            EmanetBeyanTahakkukType kayit = sv.Kayit(BeyanIstegi(sicil, ilgili, 250m));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);

            EmanetBeyanTahakkukType oku = sv.BeyanOku("ID", new EmanetBeyanTahakkukType { ServisKontrol = Istek(), BeyanId = kayit.Beyan.Id });
            Assert.Equal(ilgili, oku.Emanet.Ilgili);
            Assert.Equal(sicil.Kodu, oku.Sicil.Kodu);
            // The first table of the read holds the accrual lines. There is exactly one, and its
            // TOPLAM equals the 250 saved.
            Assert.Equal(250m, Convert.ToDecimal(Assert.Single(oku.Data.Tables[0].Rows.Cast<DataRow>())["TOPLAM"]));

            // The search text is sent in lower case against the upper-case saved value, so the
            // single hit also shows that the match ignores case.
            DataTable bulunan = sv.IlgilidenArama(new EmanetBeyanTahakkukType { ServisKontrol = Istek(), Ilgili = ilgili.ToLower() }).Data.Tables["EMANETLER"];
            Assert.Equal(kayit.Beyan.Id, Convert.ToInt64(Assert.Single(bulunan.Rows.Cast<DataRow>())["BVKBEYANID"]));

            // Only declarations taken from the taxpayer's record (form 2) are accepted.
            EmanetBeyanTahakkukType yanlis = BeyanIstegi(sicil, ilgili, 1m);
            // This sets the field directly over the form 2 that BeyanIstegi set. A true IslemSonuc
            // means the save is refused.
            yanlis.Beyan.BeyanSekli = 1;
            Assert.True(sv.Kayit(yanlis).IslemSonuc);
        }

        [Fact]
        public void EmanetGenelParametreSV_vezneyi_saklar_ve_vezneleri_listeler()
        {
            EmanetGenelParametreSV sv = new EmanetGenelParametreSV();
            EmanetGenelParametreType yaz = new EmanetGenelParametreType { ServisKontrol = Istek() };
            // The test starts from the stored settings, so the save changes only the cashier and
            // the remaining-amount check on the one shared settings row.
            yaz.GenelParametre = sv.Oku(new EmanetGenelParametreType { ServisKontrol = Istek() }).GenelParametre;
            Tahsilat.Lib.CInterface.TahsilatVezneType v = new Tahsilat.Lib.CInterface.TahsilatVezneType { ServisKontrol = Istek() };
            // The cashier code is random, from 100000 to 999998, and the cashier is saved through
            // the collection service to get its id.
            v.Vezne.SetDegisenler(v.Vezne.Kodu = Rnd.Next(100000, 999999));
            v.Vezne.SetDegisenler(v.Vezne.Adi = "EMANET VEZNE");
            long vezne = new Tahsilat.WS.TahsilatServis.TahsilatVezneSV().Islem("KAYIT", v).Vezne.Id;
            yaz.GenelParametre.SetDegisenler(yaz.GenelParametre.VezneId = vezne);
            yaz.GenelParametre.SetDegisenler(yaz.GenelParametre.KalanKontrol = 1);
            EmanetGenelParametreType sonuc = sv.Kayit(yaz);
            Assert.False(sonuc.IslemSonuc, sonuc.IslemSonucAciklama);
            EmanetGenelParametreType okunan = sv.Oku(new EmanetGenelParametreType { ServisKontrol = Istek() });
            Assert.Equal(vezne, okunan.GenelParametre.VezneId);
            Assert.Equal(1, okunan.GenelParametre.KalanKontrol);
            // The first table that Oku returns lists cashiers, and the new cashier must be among
            // them. Contains is used because other rows exist.
            Assert.Contains(okunan.Data.Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == vezne);
        }

        [Fact]
        public void EmanetTahakkukMahsupSV_sicilin_kalan_emanetini_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            EmanetBeyanTahakkukType kayit = new EmanetBeyanTahakkukSV().Kayit(BeyanIstegi(sicil, "MAHSUP", 400m));
            Assert.False(kayit.IslemSonuc, kayit.IslemSonucAciklama);
            EmanetTahakkukMahsupType istek = new EmanetTahakkukMahsupType { ServisKontrol = Istek(), SicilKodu = sicil.Kodu };
            // KalanKontrol is set only on this request's own settings object, not saved. With
            // nothing collected, 400 accrued gives KALAN 400.
            istek.GenelParametre.KalanKontrol = 1;
            DataTable dt = new EmanetTahakkukMahsupSV().SicilOkuKey(istek).Data.Tables["EMANETTAHAKKUKMAHSUP"];
            Assert.Equal(400m, Convert.ToDecimal(Assert.Single(dt.Rows.Cast<DataRow>())["KALAN"]));
        }

        [Fact]
        public void EmanetRaporlarSV_sicilin_tahakkukunu_ve_bakiyesini_listeler()
        {
            BvkSicilCL sicil = SicilYaz();
            Assert.False(new EmanetBeyanTahakkukSV().Kayit(BeyanIstegi(sicil, "RAPOR", 90m)).IslemSonuc);
            // Start and end code are both this taxpayer, so only its rows are listed. The single
            // row's TAHAKKUKTOPLAM is the 90 accrued.
            EmanetRaporlariSorguKriteri k = new EmanetRaporlariSorguKriteri { Istek = Istek(), BslSicilKodu = sicil.Kodu, BtsSicilKodu = sicil.Kodu, RaporTipi = 4 };
            DataRow r = Assert.Single(new EmanetRaporlarSV().TahakkukListesi(k).Data.Tables["TAHAKKUKLISTESI"].Rows.Cast<DataRow>());
            Assert.Equal(90m, Convert.ToDecimal(r["TAHAKKUKTOPLAM"]));
            // A new request is assigned before the criteria object is sent a second time.
            k.Istek = Istek();
            // The balance list gives exactly one row for this taxpayer's single declaration.
            Assert.Single(new EmanetRaporlarSV().BakiyeListesi(k).Data.Tables["BAKIYELISTESI"].Rows);
        }
    }
}
