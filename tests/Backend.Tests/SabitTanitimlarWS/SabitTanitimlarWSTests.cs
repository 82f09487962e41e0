/*
 * Integration tests that run the fixed-definition services against the database: each test builds
 * its own requests, saves rows with random codes so they do not clash with rows left by earlier
 * runs, and checks them through the services' read, list and fill calls or through direct SQL via
 * VtIslem. The SabitVt fixture builds the schema and loads the fixed tax items once per process,
 * and xUnit creates it before any test in this class runs. Istek gives every service call a fresh
 * request, because a request object used twice is refused, and VergiKalemi chains the group,
 * budget code and item saves for tests that need a tax item. Some tests drop a table or shift
 * SBTDEGERLER rows and then rebuild them with the part's own creation code.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using Backend.Tests.BelmeRoWS;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CVt;
using SabitTanitimlar.WS.SabitTanitimlarServis;
using Xunit;

namespace Backend.Tests.SabitTanitimlarWS
{
    /// <summary>
    /// Creates 002's objects (through its fixture) and then this part's tables, views and functions
    /// through its own VtOlustur, and loads the fixed tax items right after them, once a test run:
    /// every fixture whose tests write tax items reaches this first, so no test's item takes a
    /// fixed id.
    /// </summary>
    public class SabitVt
    {
        /// <summary>
        /// Text returned by the schema creation. Every SabitVt instance gets the same cached
        /// string.
        /// </summary>
        public string Hata;

        /// <summary>
        /// Static and lazy, so the factory runs at most once per process however many fixtures are
        /// built. The default thread-safety mode also runs it only once when fixtures start
        /// together. If the factory throws, every later Value rethrows that same exception.
        /// </summary>
        static readonly Lazy<string> Olustur = new Lazy<string>(() =>
        {
            // The new object is not kept. Only its constructor's work is wanted, and it runs
            // before this part's own tables are made.
            new BelmeRoVt();
            string hata = new VtOlustur().GetVtOlustur();
            // Runs only after GetVtOlustur has made the tables the load jobs write to.
            SabitTanitimlarWSTests.SabitVergiKalemleri();
            return hata;
        });

        public SabitVt()
        {
            // Reading Value triggers the one-time creation on first use. Later instances return
            // the stored result at once.
            Hata = Olustur.Value;
        }
    }

    public class SabitTanitimlarWSTests : IClassFixture<SabitVt>
    {
        /// <summary>
        /// Read once from the application config. It is copied into every request as KurumLisans.
        /// The EMobil test sends a different number to be refused.
        /// </summary>
        static readonly string Lisans = ConfigurationManager.AppSettings["LisansNo"];
        static readonly Random Rnd = new Random();

        internal static ServisIstek Istek()
        {
            // Each call returns a new request object. Servis_ayni_istegi_ikinci_kez_islemez shows
            // that a service throws when it gets the same request twice, so every service call
            // below takes its own Istek().
            return new ServisIstek { LinkNo = 1, KullaniciId = 1, KullaniciKod = "ADMIN", SistemTarih = DateTime.Now, KurumLisans = Lisans }.YeniServisIstek();
        }

        // A code that no earlier run has used: the tables keep their rows between runs.
        internal static long Kod(int alt = 10000, int ust = 99999)
        {
            // Random.Next excludes its upper bound. With the defaults this gives 10000 to 99998,
            // and Kod(1, 99) gives 1 to 98. The int result is widened to long.
            return Rnd.Next(alt, ust);
        }

        // A tax item written through the part's own saves: its group, its budget code, then the item.
        internal static SbtVergiKalemiCL VergiKalemi()
        {
            SbtVergiGrubuType grup = new SbtVergiGrubuType { ServisKontrol = Istek() };
            // The group code is assigned directly. Only the returned Id of the saved group is used
            // further on.
            grup.vergiGrubu.Kodu = Kod();
            long grupId = new TntVergiGrubuSV().Islem("KAYIT", grup).vergiGrubu.Id;
            SbtButceKoduType butce = new SbtButceKoduType { ServisKontrol = Istek() };
            // The assignment inside the call both sets Kodu and passes the same value on. The "8"
            // prefix keeps these six-character budget codes apart from the "9"-prefixed ones in
            // the budget code test, for example "8" + 12345 gives "812345".
            butce.ButceKodu.SetDegisenler(butce.ButceKodu.Kodu = "8" + Kod());
            long butceId = new TntButceKoduSV().Islem("KAYIT", butce).ButceKodu.Id;

            // Six-digit codes (100000 to 999998) never meet the five-digit codes that Kod() gives
            // to other rows in these tests.
            long kod = Kod(100000, 999999);
            SbtVergiKalemiType yaz = new SbtVergiKalemiType { ServisKontrol = Istek() };
            yaz.VergiKalemi.Kodu = kod;
            yaz.VergiKalemi.VergiGrubuId = grupId;
            yaz.VergiKalemi.ButceKoduId = butceId;
            yaz.VergiKalemi.SetDegisenler(yaz.VergiKalemi.Adi = "VERGI " + kod);
            // The caller gets the saved item with its Id and Kodu. Several tests link it to a
            // declaration type or a user by that Id.
            return new TntVergiKalemiSV().Islem("KAYIT", yaz).VergiKalemi;
        }

        // The fixed tax items (building tax 1 to additional taxes 6, rents 500 ...) through the
        // part's own load jobs, which give them tax group 1 and budget code 1.
        internal static void SabitVergiKalemleri()
        {
            // A tax group with a random code is saved before the two load jobs run.
            SbtVergiGrubuType grup = new SbtVergiGrubuType { ServisKontrol = Istek() };
            grup.vergiGrubu.Kodu = Kod();
            new TntVergiGrubuSV().Islem("KAYIT", grup);
            // Budget codes are loaded before tax items, and the items' load job then assigns
            // budget code 1 to them.
            new TntButceKoduSV().SabitVergiKalemiYukle(new SbtButceKoduType { ServisKontrol = Istek() });
            new TntVergiKalemiSV().SabitVergiKalemiYukle(new SbtVergiKalemiType { ServisKontrol = Istek() });
        }

        [Fact]
        public void TntBolgeSV_kaydeder_okur_konumlanir_iptal_eder()
        {
            TntBolgeSV sv = new TntBolgeSV();
            long kod = Kod();
            SbtBolgeType yaz = new SbtBolgeType { ServisKontrol = Istek() };
            yaz.Bolge.Kodu = kod;
            yaz.Bolge.SetDegisenler(yaz.Bolge.Adi = "BOLGE " + kod);
            // KAYIT returns the written record, so its Id and KayitEdildimi come from the save
            // itself.
            SbtBolgeCL kayit = sv.Islem("KAYIT", yaz).Bolge;
            Assert.True(kayit.KayitEdildimi);
            Assert.True(kayit.Id > 0);

            SbtBolgeCL okunan = sv.Islem("OKUKEY", new SbtBolgeType { ServisKontrol = Istek(), Bolge = new SbtBolgeCL { Kodu = kod } }).Bolge;
            Assert.Equal(kayit.Id, okunan.Id);
            Assert.Equal("BOLGE " + kod, okunan.Adi);
            // Matches KullaniciId 1 set in every Istek(), so the first-save user is taken from the
            // request.
            Assert.Equal(1, okunan.IlkKayitKullaniciId);
            // KAYITSON positions on the last record. Other tests may have saved higher random
            // codes, so only "not below kod" can be relied on.
            Assert.True(sv.Islem("KAYITSON", new SbtBolgeType { ServisKontrol = Istek() }).Bolge.Kodu >= kod);
            Assert.Contains(sv.Liste(new SbtBolgeType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = kod }).Liste, b => b.Kodu == kod);
            // aramaTuru 2 searches by name. The lowercase text must find the uppercase "BOLGE "
            // name, and Assert.Single requires exactly one matching row.
            DataTable dt = sv.BolgeDoldur(new SbtBolgeType { ServisKontrol = Istek(), aramaTuru = 2, aramaAdi = "bolge " + kod }).Data.Tables[0];
            Assert.Equal(kod, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["KODU"]));

            Assert.True(sv.Islem("IPTAL", new SbtBolgeType { ServisKontrol = Istek(), Bolge = new SbtBolgeCL { Id = kayit.Id } }).Bolge.IptalEdildimi);
            // After IPTAL, reading by the same Id finds no record.
            Assert.False(sv.Islem("OKUID", new SbtBolgeType { ServisKontrol = Istek(), Bolge = new SbtBolgeCL { Id = kayit.Id } }).Bolge.KayitVarmi);
        }

        [Fact]
        public void TntButceKoduSV_kaydeder_okur_ve_TntButceAdiSV_adla_bulur()
        {
            TntButceKoduSV sv = new TntButceKoduSV();
            // A "9" prefix, for example "912345", keeps this code apart from the "8"-prefixed
            // budget codes that VergiKalemi writes.
            string kod = "9" + Kod();
            string ad = "BUTCE " + kod;
            SbtButceKoduType yaz = new SbtButceKoduType { ServisKontrol = Istek() };
            // Kodu and Adi each go through SetDegisenler separately before the save.
            yaz.ButceKodu.SetDegisenler(yaz.ButceKodu.Kodu = kod);
            yaz.ButceKodu.SetDegisenler(yaz.ButceKodu.Adi = ad);
            SbtButceKoduCL kayit = sv.Islem("KAYIT", yaz).ButceKodu;
            Assert.True(kayit.Id > 0);

            SbtButceKoduType oku = new SbtButceKoduType { ServisKontrol = Istek() };
            oku.ButceKodu.Kodu = kod;
            Assert.Equal(ad, sv.Islem("OKUKEY", oku).ButceKodu.Adi);

            // The name search is given lowercase text against an uppercase name. The result table
            // is taken by its name BUTCEKODU and must hold exactly one row, the one just saved.
            DataTable dt = new TntButceAdiSV().ButceAdiDoldur(new SbtButceAdiType { ServisKontrol = Istek(), ButceAdi = "butce " + kod }).Data.Tables["BUTCEKODU"];
            Assert.Equal(kayit.Id, Convert.ToInt64(Assert.Single(dt.Rows.Cast<DataRow>())["ID"]));
        }

        [Fact]
        public void TntCezaMaddesiSV_kaydeder_ve_listeler()
        {
            TntCezaMaddesiSV sv = new TntCezaMaddesiSV();
            long kod = Kod();
            SbtCezaMaddesiType yaz = new SbtCezaMaddesiType { ServisKontrol = Istek() };
            yaz.CezaMaddesi.Kodu = kod;
            yaz.CezaMaddesi.SetDegisenler(yaz.CezaMaddesi.Adi = "CEZA " + kod);
            SbtCezaMaddesiCL kayit = sv.Islem("KAYIT", yaz).CezaMaddesi;
            // The code is kept as given because no earlier ceza item uses it; the
            // Kayit_kullanilan_kodu test shows what happens to a code already in use.
            Assert.Equal(kod, kayit.Kodu);
            // aramaTuru 3 is given the exact uppercase name, and exactly one item must match.
            SbtCezaMaddesiCL okunan = Assert.Single(sv.Liste(new SbtCezaMaddesiType { ServisKontrol = Istek(), aramaTuru = 3, aramaAdi = "CEZA " + kod }).Liste);
            Assert.Equal(kayit.Id, okunan.Id);
        }

        [Fact]
        public void TntFaaliyetTuruSV_kaydeder_ve_okur()
        {
            TntFaaliyetTuruSV sv = new TntFaaliyetTuruSV();
            long kod = Kod();
            SbtFaaliyetTuruType yaz = new SbtFaaliyetTuruType { ServisKontrol = Istek() };
            yaz.FaaliyetTuru.Kodu = kod;
            yaz.FaaliyetTuru.SetDegisenler(yaz.FaaliyetTuru.Adi = "FAALIYET " + kod);
            // Only the Id is kept. The reads that follow go by Id, by code and by name.
            long id = sv.Islem("KAYIT", yaz).FaaliyetTuru.Id;
            SbtFaaliyetTuruType oku = new SbtFaaliyetTuruType { ServisKontrol = Istek() };
            oku.FaaliyetTuru.Id = id;
            // OKUID is given only the Id and returns the full record, including the name set at
            // save.
            Assert.Equal("FAALIYET " + kod, sv.Islem("OKUID", oku).FaaliyetTuru.Adi);
            Assert.Contains(sv.Liste(new SbtFaaliyetTuruType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = kod }).Liste, f => f.Id == id);
            // The fill list, searched by name prefix, gives activity types.
            DataRow satir = Assert.Single(sv.FaliyetTuruDoldur(new SbtFaaliyetTuruType { ServisKontrol = Istek(), aramaTuru = 2, aramaAdi = "faaliyet " + kod }).Rows.Cast<DataRow>());
            Assert.Equal(id, Convert.ToInt64(satir["ID"]));
        }

        /// <summary>
        /// A price group belongs to a region. A new region makes sure code 7 is the only group code
        /// in it.
        /// </summary>
        [Fact]
        public void TntFiyatGrubuSV_bolgesinde_kaydeder_ve_sonraki_kodu_verir()
        {
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            long bolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;

            TntFiyatGrubuSV sv = new TntFiyatGrubuSV();
            SbtFiyatGrubuType yaz = new SbtFiyatGrubuType { ServisKontrol = Istek() };
            yaz.FiyatGrubu.BolgeId = bolgeId;
            // Code 7 is fixed rather than random, because each new region has its own code range.
            yaz.FiyatGrubu.Kodu = 7;
            yaz.FiyatGrubu.SetDegisenler(yaz.FiyatGrubu.Adi = "GRUP 7");
            SbtFiyatGrubuCL kayit = sv.Islem("KAYIT", yaz).FiyatGrubu;
            Assert.True(kayit.Id > 0);

            SbtFiyatGrubuType oku = new SbtFiyatGrubuType { ServisKontrol = Istek() };
            oku.FiyatGrubu.BolgeId = bolgeId;
            oku.FiyatGrubu.Kodu = 7;
            Assert.Equal(kayit.Id, sv.Islem("OKUKEY", oku).FiyatGrubu.Id);
            // SonKayit is scoped by aramaBolgeId. With 7 as the only code in the region, MaxKodu
            // comes back as 8, one above it.
            Assert.Equal(8, sv.SonKayit(new SbtFiyatGrubuType { ServisKontrol = Istek(), aramaBolgeId = bolgeId }).MaxKodu);
        }

        [Fact]
        public void TntGecikmeOranlariSV_tipin_tablosunu_yazar_okur()
        {
            TntGecikmeOranlariSV sv = new TntGecikmeOranlariSV();
            // A random type from 1000 to 9998 keeps other runs' rows out of this type's table.
            int tip = (int)Kod(1000, 9999);
            // GecikmeTipi is set on the request and again on each row written.
            SbtGecikmeOranlariType yaz = new SbtGecikmeOranlariType { ServisKontrol = Istek(), GecikmeTipi = tip };
            // The two rows: from 2020-01-01 at 2.5, monthly/daily flag 1; from 2022-06-01 at 3.75,
            // flag 2.
            yaz.Tablo.Add(new SbtGecikmeOranlariTablo { GecikmeTipi = tip, Tarih = new DateTime(2020, 1, 1), Oran = 2.5m, AylikGunluk = 1 });
            yaz.Tablo.Add(new SbtGecikmeOranlariTablo { GecikmeTipi = tip, Tarih = new DateTime(2022, 6, 1), Oran = 3.75m, AylikGunluk = 2 });
            sv.Kayit(yaz);

            // A base row dated 1986-01-01 takes the earliest rate; each row ends where the next
            // one starts and the last on 2050-12-31.
            var tablo = sv.Oku(new SbtGecikmeOranlariType { ServisKontrol = Istek(), GecikmeTipi = tip }).Tablo;
            // Traced: 1986-01-01 to 2020-01-01 at 2.5 (the added base row), 2020-01-01 to
            // 2022-06-01 at 2.5, and 2022-06-01 to 2050-12-31 at 3.75.
            Assert.Equal(new[] { 2.5m, 2.5m, 3.75m }, tablo.Select(t => t.Oran).ToArray());
            Assert.Equal(new DateTime?[] { new DateTime(1986, 1, 1), new DateTime(2020, 1, 1), new DateTime(2022, 6, 1) }, tablo.Select(t => t.Tarih).ToArray());
            Assert.Equal(new DateTime?[] { new DateTime(2020, 1, 1), new DateTime(2022, 6, 1), new DateTime(2050, 12, 31) }, tablo.Select(t => t.TarihSonraki).ToArray());
        }

        [Fact]
        public void TntGenelParametreSV_kurum_bilgisini_yazar_okur()
        {
            // The general parameters are a single record with Id 1.
            TntGenelParametreSV sv = new TntGenelParametreSV();
            string ad = "KURUM " + Kod();
            SbtGenelParametreType yaz = new SbtGenelParametreType { ServisKontrol = Istek() };
            // The current record is read first, so the save carries all its present fields and
            // only KurumAdi changes.
            yaz.genelParametre = new TntGenelParametreSV().Islem("OKUID", new SbtGenelParametreType { ServisKontrol = Istek(), genelParametre = new SbtGenelParametreCL { Id = 1 } }).genelParametre;
            yaz.genelParametre.SetDegisenler(yaz.genelParametre.KurumAdi = ad);
            // Saving keeps Id 1: the record is updated, not added.
            Assert.Equal(1, sv.Islem("KAYIT", yaz).genelParametre.Id);
            Assert.Equal(ad, sv.Islem("OKUID", new SbtGenelParametreType { ServisKontrol = Istek(), genelParametre = new SbtGenelParametreCL { Id = 1 } }).genelParametre.KurumAdi);
        }

        [Fact]
        public void TntGorevSV_kaydeder_konumlanir()
        {
            TntGorevSV sv = new TntGorevSV();
            long kod = Kod();
            SbtGorevType yaz = new SbtGorevType { ServisKontrol = Istek() };
            yaz.Gorev.Kodu = kod;
            yaz.Gorev.SetDegisenler(yaz.Gorev.Adi = "GOREV " + kod);
            long id = sv.Islem("KAYIT", yaz).Gorev.Id;
            SbtGorevType onceki = new SbtGorevType { ServisKontrol = Istek() };
            // KAYITONCEKI positions on the record before the one whose code is given. Starting one
            // above the new code, it must land no lower than kod.
            onceki.Gorev.Kodu = kod + 1;
            Assert.True(sv.Islem("KAYITONCEKI", onceki).Gorev.Kodu >= kod);
            SbtGorevType oku = new SbtGorevType { ServisKontrol = Istek() };
            oku.Gorev.Kodu = kod;
            Assert.Equal(id, sv.Islem("OKUKEY", oku).Gorev.Id);
        }

        [Fact]
        public void TntAracMarkaSV_kaydeder_ve_tabloda_verir()
        {
            TntAracMarkaSV sv = new TntAracMarkaSV();
            long kod = Kod();
            SbtAracMarkaType yaz = new SbtAracMarkaType { ServisKontrol = Istek() };
            yaz.AracMarka.Kodu = kod;
            yaz.AracMarka.SetDegisenler(yaz.AracMarka.Adi = "MARKA " + kod);
            long id = sv.Islem("KAYIT", yaz).AracMarka.Id;
            // GridListe returns a DataTable rather than objects. The new row is found by its ID
            // column.
            DataTable dt = sv.GridListe(new SbtAracMarkaType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = kod }).Data.Tables[0];
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == id);
        }

        [Fact]
        public void TntAraziTipiSV_ve_TntAraziFiyatlariSV_yilin_fiyatlarini_yazar()
        {
            TntAraziTipiSV tip = new TntAraziTipiSV();
            // DataYukle loads the fixed land types and returns their list. Its first three names
            // are checked in order.
            var tipler = tip.DataYukle(new SbtAraziTipiType { ServisKontrol = Istek() }).Liste;
            Assert.Equal(new[] { "KIRAÇ ARAZİ", "TABAN ARAZİ", "SULAK ARAZİ" }, tipler.Take(3).Select(t => t.Adi).ToArray());
            SbtAraziTipiType okuTip = new SbtAraziTipiType { ServisKontrol = Istek() };
            okuTip.AraziTipi.Kodu = 2;
            // For the loaded type with code 2, the Id is also 2. The price rows below refer to
            // that id.
            Assert.Equal(2, tip.Islem("OKUKEY", okuTip).AraziTipi.Id);

            TntAraziFiyatlariSV sv = new TntAraziFiyatlariSV();
            // A year from 2100 to 8999 that no real price table uses, so the row count below sees
            // only this test's writes.
            int yil = (int)Kod(2100, 9000);
            SbtAraziTipiFiyatlariType yaz = new SbtAraziTipiFiyatlariType { ServisKontrol = Istek(), Yili = yil };
            yaz.Tablo.Add(new SbtAraziTipiFiyatlariTablo { AraziTipiId = 2, Fiyati = 12.5m });
            sv.Kayit(yaz);
            // The same request body is saved again with a new price. It gets a fresh ServisKontrol
            // first, because a request is refused the second time.
            yaz.Tablo[0].Fiyati = 15m;
            yaz.ServisKontrol = Istek();
            sv.Kayit(yaz);

            DataTable dt = sv.DataYukle(new SbtAraziTipiFiyatlariType { ServisKontrol = Istek(), Yili = yil }).Data.Tables[0];
            // The second save's 15 replaces 12.5.
            Assert.Equal(15m, Convert.ToDecimal(dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == 2)["FIYATI"]));
            // Type 1 was never written for this year, yet it comes back with price 0: the year's
            // table lists the types even where no price is stored.
            Assert.Equal(0m, Convert.ToDecimal(dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == 1)["FIYATI"]));
            // Exactly one stored row for the year proves the second Kayit updated the row and did
            // not add one.
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM SBTARAZITIPIFIYATLARI WHERE YILI = " + yil)));
        }

        [Fact]
        public void TntAsinmaPayiSV_cetveli_yukler()
        {
            TntAsinmaPayiSV sv = new TntAsinmaPayiSV();
            // The depreciation table DataYukle returns has four rows.
            Assert.Equal(4, sv.DataYukle(new SbtAsinmaPayiType { ServisKontrol = Istek() }).Liste.Count);
            SbtAsinmaPayiType oku = new SbtAsinmaPayiType { ServisKontrol = Istek() };
            oku.AsinmaPayi.Kodu = 1;
            // OKUKEY runs after DataYukle, whose four rows include code 1. Its Yas0003 and Yas76
            // values must read 4 and 60.
            SbtAsinmaPayiCL birinci = sv.Islem("OKUKEY", oku).AsinmaPayi;
            Assert.Equal(4, birinci.Yas0003);
            Assert.Equal(60, birinci.Yas76);
        }

        [Fact]
        public void TntBankaSV_hesabi_agacta_listeler()
        {
            TntBankaSV sv = new TntBankaSV();
            long kod = Kod();
            SbtBankaType banka = new SbtBankaType { ServisKontrol = Istek() };
            banka.Banka.Kodu = kod;
            banka.Banka.SetDegisenler(banka.Banka.Adi = "BANKA " + kod);
            // Kayit is called directly here, not through Islem. The bank's Id becomes the
            // account's ParentId.
            long bankaId = sv.Kayit(banka).Banka.Id;
            SbtBankaType hesap = new SbtBankaType { ServisKontrol = Istek() };
            hesap.Banka.ParentId = bankaId;
            hesap.Banka.Kodu = 1;
            hesap.Banka.SetDegisenler(hesap.Banka.Adi = "HESAP");
            // The result of saving the child carries both the record and a DataTable SBTBANKA
            // holding the tree.
            SbtBankaType sonuc = sv.Kayit(hesap);

            DataRow satir = sonuc.Data.Tables["SBTBANKA"].Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == sonuc.Banka.Id);
            // A child of a top-level bank sits on level 2, with BABAID pointing at the bank.
            Assert.Equal(2, Convert.ToInt32(satir["SEVIYE"]));
            Assert.Equal(bankaId, Convert.ToInt64(satir["BABAID"]));
            // UZUNADI joins each level's name with a leading ">". With kod 12345 it reads ">BANKA
            // 12345>HESAP".
            Assert.Equal(">BANKA " + kod + ">HESAP", satir["UZUNADI"]);
        }

        [Fact]
        public void TntBeyanTipiVergiKalemiSV_beyan_tipine_kalem_baglar()
        {
            TntBeyanTipiVergiKalemiSV sv = new TntBeyanTipiVergiKalemiSV();
            // cbYukle must return at least one declaration type for the combo list.
            Assert.NotEmpty(sv.cbYukle(new SbtBeyanTipiVergiKalemiType { ServisKontrol = Istek() }).BeyanListe);
            SbtVergiKalemiCL kalem = VergiKalemi();
            // VergiKalemiOkumaSekli picks the read: "OKUKEY" here looks the item up by code, while
            // the EkTahakkuk test uses "OKUID" with an Id.
            Assert.Equal(kalem.Adi, sv.VergiKalemiOku(new SbtBeyanTipiVergiKalemiType { ServisKontrol = Istek(), VergiKalemiOkumaSekli = "OKUKEY", VergiKalemiKodu = kalem.Kodu }).VergiKalemi.Adi);

            // The declaration type is random from 1 to 98 and may already hold links from earlier
            // runs. The assertion therefore counts only links to this new item.
            int beyanTipi = (int)Kod(1, 99);
            SbtBeyanTipiVergiKalemiType yaz = new SbtBeyanTipiVergiKalemiType { ServisKontrol = Istek() };
            yaz.Liste.Add(new SbtBeyanTipiVergiKalemiCL { BeyanTipi = beyanTipi, SbtVergiKalemiId = kalem.Id });
            sv.Kayit(yaz);
            // Fresh request before the same list is saved again; otherwise the service throws
            // instead of checking the pair.
            yaz.ServisKontrol = Istek();
            sv.Kayit(yaz);
            // The second save finds the pair and adds no row.
            Assert.Single(sv.BeyanTipiOku(new SbtBeyanTipiVergiKalemiType { ServisKontrol = Istek(), BeyanTipi = beyanTipi }).Liste, b => b.SbtVergiKalemiId == kalem.Id);
        }

        [Fact]
        public void SbtEczaneSV_kaydeder_okur_listeler()
        {
            SbtEczaneSV sv = new SbtEczaneSV();
            long kod = Kod();
            SbtEczaneType yaz = new SbtEczaneType { ServisKontrol = Istek() };
            // The pharmacy record is held in a property named Bolge.
            yaz.Bolge.Kodu = kod;
            yaz.Bolge.SetDegisenler(yaz.Bolge.Adi = "ECZANE " + kod);
            // Latitude is stored as a string and must read back unchanged as "38.42".
            yaz.Bolge.SetDegisenler(yaz.Bolge.Enlem = "38.42");
            long id = sv.Islem("KAYIT", yaz).Bolge.Id;
            SbtEczaneType oku = new SbtEczaneType { ServisKontrol = Istek() };
            oku.Bolge.Id = id;
            Assert.Equal("38.42", sv.Islem("OKUID", oku).Bolge.Enlem);
            Assert.Contains(sv.Liste(new SbtEczaneType { ServisKontrol = Istek(), aramaTuru = 3, aramaAdi = "ECZANE " + kod }).Liste, e => e.Id == id);
            // The lowercase name search must return exactly one row.
            Assert.Single(sv.BolgeDoldur(new SbtEczaneType { ServisKontrol = Istek(), aramaTuru = 2, aramaAdi = "eczane " + kod }).Data.Tables[0].Rows);
        }

        [Fact]
        public void SbtEkTahakkukVergiKalemiSV_beyan_tipine_kalem_baglar()
        {
            SbtEkTahakkukVergiKalemiSV sv = new SbtEkTahakkukVergiKalemiSV();
            SbtVergiKalemiCL kalem = VergiKalemi();
            // Reading by Id must return the item's own code.
            Assert.Equal(kalem.Kodu, sv.VergiKalemiOku(new SbtEkTahakkukVergiKalemType { ServisKontrol = Istek(), VergiKalemiOkumaSekli = "OKUID", VergiKalemiId = kalem.Id }).VergiKalemi.Kodu);
            int beyanTipi = (int)Kod(1, 99);
            SbtEkTahakkukVergiKalemType yaz = new SbtEkTahakkukVergiKalemType { ServisKontrol = Istek() };
            yaz.Liste.Add(new SbtEkTahakkukVergiKalemiCL { BeyanTipi = beyanTipi, SbtVergiKalemiId = kalem.Id });
            sv.Kayit(yaz);
            // A single save is checked with Contains, since the random declaration type may
            // already hold other links.
            Assert.Contains(sv.BeyanTipiOku(new SbtEkTahakkukVergiKalemType { ServisKontrol = Istek(), BeyanTipi = beyanTipi }).Liste, b => b.SbtVergiKalemiId == kalem.Id);
        }

        [Fact]
        public void SbtKulaniciVergiKalemleriSV_kullaniciya_kalem_baglar()
        {
            SbtKulaniciVergiKalemleriSV sv = new SbtKulaniciVergiKalemleriSV();
            SbtVergiKalemiCL kalem = VergiKalemi();
            // SAYI on the first ADMIN row is read before and after the link. A freshly made item
            // means the save can only add one.
            int once = Convert.ToInt32(sv.Kullanicilar(new SbtKulaniciVergiKalemleriType { ServisKontrol = Istek(), AramaKodu = "ADMIN" }).Data.Tables[0].Rows[0]["SAYI"]);
            SbtKulaniciVergiKalemleriType yaz = new SbtKulaniciVergiKalemleriType { ServisKontrol = Istek() };
            yaz.Liste.Add(new SbtKulaniciVergiKalemleriCL { KullaniciId = 1, SbtVergiKalemiId = kalem.Id });
            sv.Kayit(yaz);
            Assert.Contains(sv.KullaniciOku(new SbtKulaniciVergiKalemleriType { ServisKontrol = Istek(), KullaniciId = 1 }).Liste, k => k.SbtVergiKalemiId == kalem.Id);
            DataRow admin = sv.Kullanicilar(new SbtKulaniciVergiKalemleriType { ServisKontrol = Istek(), AramaKodu = "ADMIN" }).Data.Tables[0].Rows[0];
            // The ADMIN count rises by exactly one from the linked item.
            Assert.Equal(once + 1, Convert.ToInt32(admin["SAYI"]));
        }

        [Fact]
        public void SbtKullanimAmaciSV_kaydeder_okur_iptal_eder()
        {
            SbtKullanimAmaciSV sv = new SbtKullanimAmaciSV();
            long kod = Kod();
            SbtKullanimAmaciType yaz = new SbtKullanimAmaciType { ServisKontrol = Istek() };
            yaz.KullanimAmaci.Kodu = kod;
            // Adi is set without SetDegisenler, yet OkuKey below must return it.
            yaz.KullanimAmaci.Adi = "AMAC " + kod;
            SbtKullanimAmaciCL kayit = sv.Kayit(yaz).KullanimAmaci;
            SbtKullanimAmaciType oku = new SbtKullanimAmaciType { ServisKontrol = Istek() };
            oku.KullanimAmaci.Kodu = kod;
            Assert.Equal("AMAC " + kod, sv.OkuKey(oku).KullanimAmaci.Adi);
            // ListeTable with aramaTuru 1 searches by code and returns rows in Data.Tables[0].
            Assert.Contains(sv.ListeTable(new SbtKullanimAmaciType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = kod }).Data.Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == kayit.Id);
            SbtKullanimAmaciType iptal = new SbtKullanimAmaciType { ServisKontrol = Istek() };
            iptal.KullanimAmaci.Id = kayit.Id;
            // Here Iptal is a method of its own, and it reports IptalEdildimi directly.
            Assert.True(sv.Iptal(iptal).KullanimAmaci.IptalEdildimi);
        }

        [Fact]
        public void SbtListelerSV_sabit_listeleri_verir()
        {
            // The construction types are loaded first, so the list below has rows to search.
            new TntInsaatTuruSV().DataYukle(new SbtInsaatTuruType { ServisKontrol = Istek() });
            SbtListelerSV sv = new SbtListelerSV();
            DataTable dt = sv.InsaatTuruListesi(new SbtListelerType { ServisKontrol = Istek(), Adi = "karkas" }).Data.Tables["INSAATTURU"];
            // The search text "karkas" must give exactly codes 1 and 2, in that order.
            Assert.Equal(new[] { 1L, 2L }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["KODU"])).ToArray());
            new TntAraziTipiSV().DataYukle(new SbtAraziTipiType { ServisKontrol = Istek() });
            // Code 3 must name the same type that comes third in the land type test.
            Assert.Equal("SULAK ARAZİ", sv.AraziKoduListesi(new SbtListelerType { ServisKontrol = Istek(), Kodu = 3 }).Data.Tables[0].Rows[0]["ADI"]);
        }

        [Fact]
        public void SbtBirimSV_kaydeder_okur_konumlanir_listeler()
        {
            SbtBirimSV sv = new SbtBirimSV();
            long kod = Kod();
            SbtBirimType yaz = new SbtBirimType { ServisKontrol = Istek() };
            yaz.birimBilgisi.Kodu = kod;
            yaz.birimBilgisi.SetDegisenler(yaz.birimBilgisi.Adi = "BIRIM " + kod);
            // Unit group 5 is what BolgeDoldur later names in GRUPADI.
            yaz.birimBilgisi.SetDegisenler(yaz.birimBilgisi.Grubu = 5);
            long id = sv.Kayit(yaz).birimBilgisi.Id;
            // VeriKontrol must report a positive AramaKodu once a unit exists.
            Assert.True(sv.VeriKontrol(new SbtBirimType { ServisKontrol = Istek() }).AramaKodu > 0);
            SbtBirimType oku = new SbtBirimType { ServisKontrol = Istek() };
            oku.birimBilgisi.Kodu = kod;
            Assert.Equal(id, sv.OkuKey(oku).birimBilgisi.Id);
            SbtBirimType sonraki = new SbtBirimType { ServisKontrol = Istek() };
            sonraki.birimBilgisi.Kodu = kod - 1;
            // KAYITSONRAKI positions on the record after the given code. Starting one below kod,
            // it may land on a random code of another test, so only "not above kod" is asserted.
            Assert.True(sv.Islem("KAYITSONRAKI", sonraki).birimBilgisi.Kodu <= kod);
            // OKUID with no Id set makes the whole response null, not an empty record.
            Assert.Null(sv.Islem("OKUID", new SbtBirimType { ServisKontrol = Istek() }));
            Assert.Contains(sv.Liste(new SbtBirimType { ServisKontrol = Istek(), AramaTuru = 3, AramaAdi = "BIRIM " + kod }).Liste, b => b.Id == id);
            // BirimDoldur searches by name, and the single row carries GRUPADI "Daire" for group
            // 5.
            DataRow satir = Assert.Single(sv.BirimDoldur(new SbtBirimType { ServisKontrol = Istek(), AramaTuru = 2, AramaAdi = "birim " + kod }).Data.Tables[0].Rows.Cast<DataRow>());
            Assert.Equal("Daire", satir["GRUPADI"]);
        }

        [Fact]
        public void SbtTapuRayicGidecegiYerSV_kaydeder_okur_listeler_iptal_eder()
        {
            SbtTapuRayicGidecegiYerSV sv = new SbtTapuRayicGidecegiYerSV();
            long kod = Kod();
            TapuRayicGidecegiYerType yaz = new TapuRayicGidecegiYerType { ServisKontrol = Istek() };
            yaz.TapuRayicGidecegiYer.Kodu = kod;
            yaz.TapuRayicGidecegiYer.Adi = "YER " + kod;
            long id = sv.Kayit(yaz).TapuRayicGidecegiYer.Id;
            TapuRayicGidecegiYerType oku = new TapuRayicGidecegiYerType { ServisKontrol = Istek() };
            oku.TapuRayicGidecegiYer.Kodu = kod;
            Assert.Equal("YER " + kod, sv.OkuKey(oku).TapuRayicGidecegiYer.Adi);
            Assert.Contains(sv.ListeTable(new TapuRayicGidecegiYerType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = kod }).Data.Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt64(r["ID"]) == id);
            TapuRayicGidecegiYerType iptal = new TapuRayicGidecegiYerType { ServisKontrol = Istek() };
            iptal.TapuRayicGidecegiYer.Id = id;
            // The Iptal response is not checked; the read by Id below decides the outcome.
            sv.Iptal(iptal);
            TapuRayicGidecegiYerType okuId = new TapuRayicGidecegiYerType { ServisKontrol = Istek() };
            okuId.TapuRayicGidecegiYer.Id = id;
            // After Iptal the record can no longer be read by Id.
            Assert.False(sv.OkuId(okuId).TapuRayicGidecegiYer.KayitVarmi);
        }

        [Fact]
        public void SbtUsulsuzlukFiyatlariSV_sabit_fiyatlari_yukler_ve_yilin_fiyatini_yazar()
        {
            SbtUsulsuzlukFiyatlariSV sv = new SbtUsulsuzlukFiyatlariSV();
            // SabitYukleme loads the fixed irregularity prices before the 2024 table is read.
            sv.SabitYukleme(new SbtIUsulsuzlukFiyatlariType { ServisKontrol = Istek() });
            DataTable dt = sv.DataYukle(new SbtIUsulsuzlukFiyatlariType { ServisKontrol = Istek(), Yili = 2024 }).Data.Tables["USULSUZLUKFIYATLARI"];
            // The item with ID 100 must carry price 3500 and settlement limit 23000 for 2024.
            DataRow birinci = dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == 100);
            Assert.Equal(3500m, Convert.ToDecimal(birinci["FIYATI"]));
            Assert.Equal(23000m, Convert.ToDecimal(birinci["UZLASMALIMIT"]));

            // Years 3000 to 8999 have no loaded prices, so only this test's row sets a value.
            int yil = (int)Kod(3000, 9000);
            SbtIUsulsuzlukFiyatlariType yaz = new SbtIUsulsuzlukFiyatlariType { ServisKontrol = Istek(), Yili = yil };
            yaz.Tablo.Add(new SbtUsulsuzlukFiyatlariTablo { VergikalemiId = 101, Fiyati = 77.5m });
            sv.Kayit(yaz);
            dt = sv.DataYukle(new SbtIUsulsuzlukFiyatlariType { ServisKontrol = Istek(), Yili = yil }).Data.Tables[0];
            // Ordered by ID, the year's table holds exactly two rows: item 100 at 0, since none
            // was written, and item 101 at 77.5.
            Assert.Equal(new[] { 0m, 77.5m }, dt.Rows.Cast<DataRow>().OrderBy(r => Convert.ToInt64(r["ID"])).Select(r => Convert.ToDecimal(r["FIYATI"])).ToArray());
        }

        [Fact]
        public void TntVergiKalemiSV_tabloda_kdv_durumunu_adlandirir()
        {
            SbtVergiKalemiCL kalem = VergiKalemi();
            // The item returned by VergiKalemi still holds its Id, so the KAYIT below saves over
            // it rather than adding a new item.
            kalem.SetDegisenler(kalem.VergiTuru = 1);
            kalem.SetDegisenler(kalem.KdvDurumu = 2);
            new TntVergiKalemiSV().Islem("KAYIT", new SbtVergiKalemiType { ServisKontrol = Istek(), VergiKalemi = kalem });
            DataTable dt = new TntVergiKalemiSV().VergiKalemDoldur(new SbtVergiKalemiType { ServisKontrol = Istek(), aramaTuru = 1, aramaKodu = kalem.Kodu }).Data.Tables[0];
            // KdvDurumu 2 is named "Hariç" in the fill table's KDVDURUMUACIKLAMA column.
            Assert.Equal("Hariç", dt.Rows.Cast<DataRow>().Single()["KDVDURUMUACIKLAMA"]);
        }

        [Fact]
        public void SrvVeriTabaniSV_eksik_tabloyu_yeniden_kurar_ve_degerleri_doldurur()
        {
            // The table is dropped so the creation service has something to rebuild. The check
            // right after makes sure the drop took effect.
            VtIslem.ExecuteNonQuery("DROP TABLE SBTSIKAYETTURU");
            Assert.False(new VtIslem().VtTabloVarmi("", "SBTSIKAYETTURU"));
            string hata = new SrvVeriTabaniSV().VtOlustur(new VtOlusturType { ServisKontrol = Istek() });
            // The creation service's error text is the assertion message, so a failed rebuild
            // shows why.
            Assert.True(new VtIslem().VtTabloVarmi("", "SBTSIKAYETTURU"), hata);
            // Declaration types are section 1, tax types 2 and late-payment types 3, numbered on.
            DataTable dt = VtIslem.ExecuteReader("SELECT ID, BOLUM, KODU FROM SBTDEGERLER ORDER BY ID");
            // Section 1 must hold one row for each catalogue declaration type with Tipi above 0.
            int beyan = new GelirBeyanTipleri().GelirBeyanTipiGenelListe().Count(b => b.Tipi > 0);
            Assert.Equal(beyan, dt.Rows.Cast<DataRow>().Count(r => Convert.ToInt32(r["BOLUM"]) == 1));
            // Ids must run 1, 2, 3 ... up to the row count with no gaps.
            Assert.Equal(Enumerable.Range(1, dt.Rows.Count).Select(i => (long)i), dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["ID"])));
            // Distinct keeps the order of first appearance over ID-ordered rows. The sections must
            // be exactly 1, 2 and 3, each in one block in that order.
            Assert.Equal(new[] { 1, 2, 3 }, dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["BOLUM"])).Distinct().ToArray());
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM SERVISKENTNESNE WHERE ID = 101")));
        }

        [Fact]
        public void VtOlustur_yeni_beyan_tipinde_sonraki_bolumlerin_degerlerini_korur()
        {
            // As left by a run whose catalogue lacked code 24: sections 2 and 3 start one id lower.
            long id = Convert.ToInt64(VtIslem.ExecuteScalar("SELECT ID FROM SBTDEGERLER WHERE BOLUM = 1 AND KODU = 24"));
            // If the code 24 row had id n, it is removed, and every row above it moves down by
            // one.
            VtIslem.ExecuteNonQuery("DELETE FROM SBTDEGERLER WHERE ID = " + id);
            // ORDER BY ID moves the rows from the lowest upward, so row n+1 takes the freed id n,
            // row n+2 takes n+1, and so on.
            VtIslem.ExecuteNonQuery("UPDATE SBTDEGERLER SET ID = ID - 1 WHERE ID > " + id + " ORDER BY ID");
            // Running the creation again must restore the missing declaration type.
            new VtOlustur().GetVtOlustur();
            int beyan = new GelirBeyanTipleri().GelirBeyanTipiGenelListe().Count(b => b.Tipi > 0);
            Assert.Equal(beyan, Convert.ToInt32(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM SBTDEGERLER WHERE BOLUM = 1")));
        }

        [Fact]
        public void SbtYonSemaSV_birim_agacini_gorunumde_verir()
        {
            SbtYonSemaSV sv = new SbtYonSemaSV();
            // A four-digit code from 1000 to 9998 fills the first four characters of TAMKODU
            // exactly.
            int kod = (int)Kod(1000, 9999);
            SbtYonSemaType ust = new SbtYonSemaType { ServisKontrol = Istek() };
            ust.YonSemaCL.Kodu = kod;
            ust.YonSemaCL.SetDegisenler(ust.YonSemaCL.Adi = "BASKANLIK " + kod);
            ust.YonSemaCL.SetDegisenler(ust.YonSemaCL.Turu = 1);
            SbtYonSemaCL ustKayit = sv.Kayit(ust).YonSemaCL;
            SbtYonSemaType alt = new SbtYonSemaType { ServisKontrol = Istek() };
            // ParentId makes the department a child of the new top unit.
            alt.YonSemaCL.ParentId = ustKayit.Id;
            alt.YonSemaCL.Kodu = 7;
            alt.YonSemaCL.SetDegisenler(alt.YonSemaCL.Adi = "MUDURLUK");
            alt.YonSemaCL.SetDegisenler(alt.YonSemaCL.Turu = 6);
            SbtYonSemaCL altKayit = sv.Kayit(alt).YonSemaCL;

            SbtYonSemaType oku = new SbtYonSemaType { ServisKontrol = Istek() };
            oku.YonSemaCL.Id = altKayit.Id;
            SbtYonSemaCL gorunum = sv.OkuViewId(oku).YonSemaCL;
            // The view lists the path from the top: Id1 is the parent, Id2 the child, and unused
            // levels are 0.
            Assert.Equal(new[] { ustKayit.Id, altKayit.Id, 0 }, new[] { gorunum.Id1, gorunum.Id2, gorunum.Id3 });
            Assert.Equal(new[] { kod, 7 }, new[] { gorunum.Kodu1, gorunum.Kodu2 });
            Assert.Equal("BASKANLIK " + kod, gorunum.Adi1);
            // AltKirinim is "YOK" for the child, which has no units below it.
            Assert.Equal("YOK", gorunum.AltKirinim);

            DataTable dt = sv.YonSemaTable(new SbtYonSemaType { ServisKontrol = Istek(), YonSemaCL = new SbtYonSemaCL { Turu = 6, Adi = "" } }).Data.Tables["YONSEMATABLE"];
            DataRow satir = dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == altKayit.Id);
            // Each code is written in four digits: kod 1234 with child code 7 gives "1234" +
            // "0007" + 28 zeros.
            Assert.Equal(kod.ToString("0000") + "0007" + new string('0', 28), satir["TAMKODU"]);
            SbtYonSemaType tam = new SbtYonSemaType { ServisKontrol = Istek() };
            tam.YonSemaCL.TamKodu = satir["TAMKODU"].ToString();
            // Reading by that full code must return the child again.
            Assert.Equal(altKayit.Id, sv.OkuViewTamKodu(tam).YonSemaCL.Id);
        }

        [Fact]
        public void SbtYonSemaSV_seviyesiz_toplu_iptal_birim_silmez()
        {
            SbtYonSemaSV sv = new SbtYonSemaSV();
            SbtYonSemaType yaz = new SbtYonSemaType { ServisKontrol = Istek() };
            yaz.YonSemaCL.Kodu = (int)Kod(1000, 9999);
            yaz.YonSemaCL.SetDegisenler(yaz.YonSemaCL.Adi = "KALIR");
            long id = sv.Kayit(yaz).YonSemaCL.Id;
            // The bulk cancel is called with no unit or level set, and the count query checks that
            // the unit saved above is still there.
            sv.IptalTable(new SbtYonSemaType { ServisKontrol = Istek() });
            Assert.Equal(1L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM SBTYONSEMA WHERE ID = " + id)));
        }

        [Fact]
        public void SbtYonSemaPersonelSV_sicilsiz_personeli_reddeder_birimleri_listeler()
        {
            SbtYonSemaPersonelSV sv = new SbtYonSemaPersonelSV();
            SbtYonSemaPersonelType yaz = new SbtYonSemaPersonelType { ServisKontrol = Istek() };
            yaz.YonSemaPersonelCL.SbtYonSemaId = 1;
            // The personnel record has a unit but no registry entry.
            SbtYonSemaPersonelType sonuc = sv.Kayit(yaz);
            // IslemSonuc is true while the description holds the refusal. The refused region
            // cancel below behaves the same way.
            Assert.True(sonuc.IslemSonuc);
            // The message is compared exactly, including its leading and trailing spaces.
            Assert.Equal(" Sicil Kaydı Yok ", sonuc.IslemSonucAciklama);
            Assert.NotNull(sv.BirimTable(new SbtYonSemaPersonelType { ServisKontrol = Istek() }).Data.Tables["BIRIMTABLE"]);
        }

        [Fact]
        public void SrvRapor_her_raporu_calistirir()
        {
            // A region is saved first, so BolgeListesi at the end has a known row to find.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "RAPOR BOLGE");
            new TntBolgeSV().Islem("KAYIT", bolge);

            SrvRapor sv = new SrvRapor();
            // DeclaredOnly leaves out inherited methods such as those of object. Each public
            // instance method of SrvRapor is called once.
            foreach (var m in typeof(SrvRapor).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
            {
                // Each report method takes one request as its first parameter. An instance of that
                // type is built with its parameterless constructor.
                Type tur = m.GetParameters()[0].ParameterType;
                object istek = Activator.CreateInstance(tur);
                var alan = tur.GetField("ServisKontrol");
                // ServisKontrol is a field on some request types and a property on others, so both
                // are tried. Each call gets its own Istek().
                if (alan != null) alan.SetValue(istek, Istek()); else tur.GetProperty("ServisKontrol").SetValue(istek, Istek());
                object sonuc = m.Invoke(sv, new[] { istek });
                Assert.NotNull(sonuc);
            }
            // The typed call returns a DataTable that must include the region saved above.
            DataTable dt = sv.BolgeListesi(new BolgeListesiType { ServisKontrol = Istek() });
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => Convert.ToInt64(r["KODU"]) == bolge.Bolge.Kodu);
        }

        [Fact]
        public void SrvRapor_resmi_tatilleri_istenen_yilda_verir()
        {
            int yil = (int)Kod(2100, 9000);
            SbtTatilType yaz = new SbtTatilType { ServisKontrol = Istek() };
            // Holidays are written one year apart, on 1 May in yil and in yil + 1.
            yaz.Liste.Add(new SbtTatilCL { BslTarih = new DateTime(yil, 5, 1), BtsTarih = new DateTime(yil, 5, 1), Aciklama = "TATIL " + yil });
            yaz.Liste.Add(new SbtTatilCL { BslTarih = new DateTime(yil + 1, 5, 1), BtsTarih = new DateTime(yil + 1, 5, 1), Aciklama = "TATIL " + (yil + 1) });
            new TntTatilSV().Kayit(yaz);
            // Yil is a short. The random year is at most 8999, so the cast keeps its value.
            DataTable dt = new SrvRapor().ResmiTatilListesi(new ResmiTatilListesiType { ServisKontrol = Istek(), Yil = (short)yil });
            // Only the holiday of the asked year may come back.
            Assert.Equal(new[] { "TATIL " + yil }, dt.Rows.Cast<DataRow>().Select(r => r["ACIKLAMA"].ToString()).ToArray());
        }

        [Fact]
        public void SbtArsaAraziFiyatArtisSV_yillik_orani_ve_arazi_fiyatini_verir()
        {
            int yil = (int)Kod(2100, 9000);
            SbtYillikOranlarType oran = new SbtYillikOranlarType { ServisKontrol = Istek() };
            oran.YillikOranlar.Yili = yil;
            oran.YillikOranlar.SetDegisenler(oran.YillikOranlar.EmlakArtisOrani = 12.5m);
            // The yearly rate for the random year is written through the yearly-rates service and
            // read back through SbtArsaAraziFiyatArtisSV.
            new TntYillikOranlarSV().Kayit(oran);

            SbtArsaAraziFiyatArtisSV sv = new SbtArsaAraziFiyatArtisSV();
            Assert.Equal(12.5m, sv.OkuKey(new SbtArsaAraziFiyatArtisType { ServisKontrol = Istek(), AramaYili = yil }).SbtYillikOranlar.EmlakArtisOrani);
            // The land types are loaded so that type 3 exists for the price row.
            new TntAraziTipiSV().DataYukle(new SbtAraziTipiType { ServisKontrol = Istek() });
            SbtAraziTipiFiyatlariType arazi = new SbtAraziTipiFiyatlariType { ServisKontrol = Istek(), Yili = yil };
            arazi.Tablo.Add(new SbtAraziTipiFiyatlariTablo { AraziTipiId = 3, Fiyati = 4.25m });
            sv.AraziKayit(arazi);
            DataTable dt = sv.AraziOku(new SbtArsaAraziFiyatArtisType { ServisKontrol = Istek(), AramaYili = yil }).Data.Tables[0];
            // Type 3's price, read back through AraziOku, must match the written 4.25.
            Assert.Equal(4.25m, Convert.ToDecimal(dt.Rows.Cast<DataRow>().Single(r => Convert.ToInt64(r["ID"]) == 3)["FIYATI"]));
        }

        [Fact]
        public void SbtSokakFiyatKopyalamaSV_sokagin_fiyatlarini_yeni_sokaga_kopyalar()
        {
            // Street ids stand for NUMCSBM rows of the address module (027), which this part only
            // refers to.
            long eski = Kod(1000000, 9999999), yeni = eski + 1;
            SbtMahalleCsbmFiyatlariType fiyat = new SbtMahalleCsbmFiyatlariType { ServisKontrol = Istek() };
            // Two years of prices for the old street. The copy must bring both across.
            fiyat.Tablo.Add(new SbtMahalleCsbmFiyatlariTablo { Yili = 2023, CsbmId = eski, Fiyati = 150m });
            fiyat.Tablo.Add(new SbtMahalleCsbmFiyatlariTablo { Yili = 2024, CsbmId = eski, Fiyati = 180m });
            new SbtArsaAraziFiyatArtisSV().MahalleKayit(fiyat);

            new SbtSokakFiyatKopyalamaSV().Kayit(new SokakFiyatKopyaType { ServisKontrol = Istek(), eskiId = eski, yeniId = yeni });
            // The prices are read through SbtMahalleCsbmFiyatlariCI directly, by year and street
            // id.
            var ci = new SabitTanitimlar.WS.CIslem.SbtMahalleCsbmFiyatlariCI();
            Assert.Equal(150m, ci.OkuKey(2023, yeni).Fiyati);
            Assert.Equal(180m, ci.OkuKey(2024, yeni).Fiyati);
            // The old street keeps its 2023 price, so the copy leaves the source rows in place.
            Assert.Equal(150m, ci.OkuKey(2023, eski).Fiyati);
        }

        [Fact]
        public void EMobilSabitTanitimlarSV_lisanssiz_kurumu_reddeder()
        {
            // A licence number other than the configured one, with any code and password.
            var sorgu = new BelmeRo.Lib.EMobil.Lib.EMobilKurumSorguCL { LisansNo = "BASKA-LISANS", Kodu = 1, Sifre = "x" };
            var sonuc = new EMobilSabitTanitimlarSV().BolgeList(new SabitTanitimlar.Lib.EMobil.Type.EMobilSabitTanitimlarBolgeListeGType { KurumSorguCLib = sorgu });
            // The refusal comes back as a positive HataKodu in the result, not as an exception,
            // and with an empty region list.
            Assert.True(sonuc.HataCLib.HataKodu > 0);
            Assert.Empty(sonuc.BolgeListCLib);
        }

        [Fact]
        public void Kayit_kullanilan_kodu_bir_sonraki_bos_koda_kaydirir_kayitli_anahtari_gunceller()
        {
            TntCezaMaddesiSV sv = new TntCezaMaddesiSV();
            // A six-digit code that the five-digit Kod() codes of other tests never use.
            long kod = Kod(100000, 999999);
            SbtCezaMaddesiType ilk = new SbtCezaMaddesiType { ServisKontrol = Istek() };
            ilk.CezaMaddesi.Kodu = kod;
            SbtCezaMaddesiCL birinci = sv.Islem("KAYIT", ilk).CezaMaddesi;
            SbtCezaMaddesiType ikinci = new SbtCezaMaddesiType { ServisKontrol = Istek() };
            ikinci.CezaMaddesi.Kodu = kod;
            // The second save asks for the same code as the first.
            SbtCezaMaddesiCL sonraki = sv.Islem("KAYIT", ikinci).CezaMaddesi;
            Assert.NotEqual(birinci.Id, sonraki.Id);
            // The moved code must be the highest code in the whole table, and above the one asked
            // for.
            Assert.Equal(Convert.ToInt64(VtIslem.ExecuteScalar("SELECT MAX(KODU) FROM SBTCEZAMADDESI")), sonraki.Kodu);
            Assert.True(sonraki.Kodu > kod);

            // A keyed row (price group of a region and code) is found again, not inserted twice.
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            long bolgeId = new TntBolgeSV().Islem("KAYIT", bolge).Bolge.Id;
            // Both passes ask for code 1 in the same new region. The query after the loop expects
            // the region to end with exactly codes 1 and 2.
            for (int i = 0; i < 2; i++)
            {
                SbtFiyatGrubuType grup = new SbtFiyatGrubuType { ServisKontrol = Istek() };
                grup.FiyatGrubu.BolgeId = bolgeId;
                grup.FiyatGrubu.Kodu = 1;
                new TntFiyatGrubuSV().Islem("KAYIT", grup);
            }
            Assert.Equal(new[] { 1L, 2L }, VtIslem.ExecuteReader("SELECT KODU FROM SBTFIYATGRUBU WHERE SBTBOLGEID = " + bolgeId + " ORDER BY KODU").Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["KODU"])).ToArray());
        }

        [Fact]
        public void Iptal_kullanilan_kaydi_silmez_ve_gerekcesini_doner()
        {
            SbtBolgeType bolge = new SbtBolgeType { ServisKontrol = Istek() };
            bolge.Bolge.Kodu = Kod();
            bolge.Bolge.SetDegisenler(bolge.Bolge.Adi = "KULLANILAN");
            SbtBolgeCL kayit = new TntBolgeSV().Islem("KAYIT", bolge).Bolge;
            SbtFiyatGrubuType grup = new SbtFiyatGrubuType { ServisKontrol = Istek() };
            grup.FiyatGrubu.BolgeId = kayit.Id;
            grup.FiyatGrubu.Kodu = 1;
            // A price group in the region makes the region used, which is what the cancel below
            // refuses on.
            new TntFiyatGrubuSV().Islem("KAYIT", grup);

            SbtBolgeType iptal = new SbtBolgeType { ServisKontrol = Istek() };
            iptal.Bolge.Id = kayit.Id;
            SbtBolgeType sonuc = new TntBolgeSV().Islem("IPTAL", iptal);
            Assert.True(sonuc.IslemSonuc);
            // The refusal comes as this exact text, with IslemSonuc true and no exception.
            Assert.Equal("İptal Edilemez! (Hareket Görmüş)", sonuc.IslemSonucAciklama);
            Assert.False(sonuc.Bolge.IptalEdildimi);
            // The audit update before the delete is rolled back with it.
            DataRow satir = VtIslem.ExecuteReader("SELECT ADI, LOGISLEMNO FROM SBTBOLGE WHERE ID = " + kayit.Id).Rows[0];
            Assert.Equal("KULLANILAN", satir["ADI"]);
            // The stored LOGISLEMNO must still equal the one from the save.
            Assert.Equal(kayit.LogIslemNo, satir["LOGISLEMNO"].ToString());
        }

        [Fact]
        public void Servis_ayni_istegi_ikinci_kez_islemez()
        {
            // One request object is shared by both saves below.
            ServisIstek istek = Istek();
            long kod = Kod();
            SbtGorevType yaz = new SbtGorevType { ServisKontrol = istek };
            yaz.Gorev.Kodu = kod;
            new TntGorevSV().Islem("KAYIT", yaz);
            SbtGorevType tekrar = new SbtGorevType { ServisKontrol = istek };
            // A different code, so the count below can tell whether the second save wrote
            // anything.
            tekrar.Gorev.Kodu = kod + 1;
            // The second use of the request throws a plain Exception with this message.
            Exception ex = Assert.Throws<Exception>(() => new TntGorevSV().Islem("KAYIT", tekrar));
            Assert.Equal("Bu istek daha önce işlem görmüş!", ex.Message);
            // No row with the second code exists, so the refused request wrote nothing.
            Assert.Equal(0L, Convert.ToInt64(VtIslem.ExecuteScalar("SELECT COUNT(*) FROM SBTGOREV WHERE KODU = " + (kod + 1))));
        }
    }
}
